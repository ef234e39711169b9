/*
 * The first mana potion drunk installs a MightHandler. On later potions GetHandlerByType finds it,
 * so this handler adds only one.
 */
using UnityEngine;
using Archetypes;

public class ClassWarlordHandler : GameEventHandler
{
	public ClassWarlordHandler() : base(15)
	{
		typeList.Add(typeof(QuaffManaPotionEvent));
	}

	#region Game Events

	public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        GameEventHandler handler = EventManager.GetHandlerByType(typeof(MightHandler));
        if (handler == null)
        {
            EventManager.AddHandler(new MightHandler());
        }
    }

	#endregion

}
