/*
 * Cuts a god's boon prices the first time one of its altars spawns. The god is then marked with
 * boonsReduced, so later altars of the same god leave its prices alone.
 */
using UnityEngine;
using Archetypes;

public class ClassPaladinHandler : GameEventHandler
{
	public ClassPaladinHandler() : base(15)
	{
		typeList.Add(typeof(AltarSpawnEvent));
	}

	#region Game Events

    public virtual void ProcessGameEvent(AltarSpawnEvent _event)
    {
        BoonInfo boonInfo = new BoonInfo();

        if (!_event.god.boonsReduced)
        {
            for (int i = 0; i < _event.god.Boons.Count; i++)
            {
                boonInfo = _event.god.Boons[i];

                // cost paid decreases by 20%
                if (_event.god.Boons[i].cost > 1)
                {
                    // Truncated 80%: cost 7 becomes 5 and cost 2 becomes 1; costs of 1 or less
                    // stay as they are. costIncrease 3 becomes 2, and 1 becomes 0.
                    boonInfo.cost = (int)(boonInfo.cost * 0.8f);
                }

                // less incremental cost increases
                if (_event.god.Boons[i].costIncrease > 0)
                    boonInfo.costIncrease = (int)(boonInfo.costIncrease * 0.8f);

                // Stored back into the list; if BoonInfo is a struct, the edits above were made on
                // a copy and only take effect through this write.
                _event.god.Boons[i] = boonInfo;
            }
        }

        _event.god.boonsReduced = true;
    }

	#endregion

}
