/*
 * Church slot priced at 17 that, after placement, picks one altar spawn at random from the
 * builder's item list and posts an AltarSmashLocationEvent at that altar's grid cell.
 */
using System.Collections.Generic;

public class Church_Heretic : OccupiedSlot
{
    public Church_Heretic()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_Heretic");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_Heretic");
        cost = 17;
    }

    public override int GetSpriteNumber()
    {
        return 16402;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        List<AltarSpawnEvent> temp = new List<AltarSpawnEvent>();

        foreach (SpawnPickupEventBase var in _builder.ItemList)
        {
            // This is an exact type match, so subclasses of AltarSpawnEvent are left out.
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

        EventManager.AddEvent(new AltarSmashLocationEvent(_builder.MyGrid, new GridPos(altar.gridX, altar.gridY), false));
    }
}
