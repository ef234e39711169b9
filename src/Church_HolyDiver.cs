/*
 * Church slot priced at 31 that, after placement, picks one altar spawn at random from the
 * builder's item list and posts a WorshipGodEvent for that altar's god.
 */
using System.Collections.Generic;

public class Church_HolyDiver : OccupiedSlot
{
    public Church_HolyDiver()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_HolyDiver");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_HolyDiver");
        cost = 31;
    }

    public override int GetSpriteNumber()
    {
        return 16395;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        List<AltarSpawnEvent> temp = new List<AltarSpawnEvent>();

        foreach (SpawnPickupEventBase var in _builder.ItemList)
        {
            if (var.GetType() == typeof(AltarSpawnEvent))
            {
                temp.Add((AltarSpawnEvent)var);
            }
        }

        // With no altars, nothing is posted, and the random index below is never taken from an
        // empty list.
        if (temp.Count <= 0)
        {
            return;
        }

        AltarSpawnEvent altar = temp[UnityEngine.Random.Range(0, temp.Count)];

        // Passes the god's handler type together with the god itself.
        EventManager.AddEvent(new WorshipGodEvent(altar.god.HandlerType, altar.god));
    }
}
