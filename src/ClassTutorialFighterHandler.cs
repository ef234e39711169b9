using UnityEngine;
using Archetypes;

public class ClassTutorialFighterHandler : GameEventHandler
{
	public ClassTutorialFighterHandler() : base(15)
	{
	}

	#region Game Events
	#endregion

}
