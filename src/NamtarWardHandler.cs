using UnityEngine;

/// <summary>
/// Handles the leveling up of a NamtarWard.
/// </summary>
public class NamtarWardHandler : GameEventHandler
{
    private NamtarWardItem item;

    /// <summary>
    /// Constructor.
    /// </summary>
    public NamtarWardHandler(NamtarWardItem _item) : base(5)
    {
        typeList.Add(typeof(LevelUpEvent));

        item = _item;
    }
	
    /// <summary>
    /// Handles a level up
    /// </summary>
    /// <param name="_event">a LevelUpEvent.</param>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Charges only once; later level-ups change nothing until charged is cleared.
        if (!item.charged)
        {
            item.charged = true;
            item.SetExplanation(TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Charged"));
        }
    }
}
