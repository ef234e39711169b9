/*
 * Value record of one boon's cost, cost increase, use state, display effects and event type.
 */
using System;

public struct BoonInfo{
	public	int 						cost;
	public 	int							costIncrease;
	public	bool						used;
	public 	bool						repeatable;
	public	BoonEffectManager			displayEffects;
	public	Type						boonEventType;
	public 	string						name;
	public 	string						description;
}
