/*
 * Holds a god object for derived handlers and reports that god's runtime type.
 */
using System;

public class BaseGodHandler : GameEventHandler
{
	public BaseGodHandler(GodBase _god) : base(99)
	{
		this.god = _god;
	}

	public Type GodType
	{
		get
		{
			return this.god.GetType();
		}
	}

	protected GodBase god;
}
