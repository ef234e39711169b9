/// <summary>
/// Scouting slot priced at 13 that, after placement, partially reveals every in-grid cell within
/// distance 2 of each altar spawn.
/// </summary>
public class Church_ScoutAltar_OLD : Church_ScoutBase
{
    public Church_ScoutAltar_OLD()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ScoutAltar");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ScoutAltar");
        cost = 13;
    }

    public override int GetSpriteNumber()
    {
        return 16394;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        foreach (SpawnPickupEventBase var in _builder.ItemList)
        {
            if (var.GetType() == typeof(AltarSpawnEvent))
            {
                for (int j = var.gridX - 2; j <= var.gridX + 2; j++)
                {
                    for (int k = var.gridY - 2; k <= var.gridY + 2; k++)
                    {
                        // Of the 5x5 box, 13 cells pass: the centre, the four at 1, the four
                        // diagonals at about 1.41 and the four at 2. Offsets like (2, 1) at about
                        // 2.24 and the corners at about 2.83 are left out.
                        if (_builder.MyGrid.InBounds(new GridPos(j, k)) && CheckDistance(var.gridX, var.gridY, j, k) <= 2f)
                        {
                            EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, j, k));
                        }
                    }
                }
            }
        }
    }
}
