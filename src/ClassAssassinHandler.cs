using UnityEngine;

public class ClassAssassinHandler : GameEventHandler
{
	/// <summary>
	/// 15 is a priority for being called last, useful if other handlers affect data.
	/// </summary>
	public ClassAssassinHandler() : base(15) //15 is a priority for being called last, useful if other handlers affect data.
	{
	}
}
