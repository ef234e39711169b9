/// <summary>
/// Scouting slot priced at 10 and not freeable that, after placement, partially reveals each shop
/// spawn cell and its four orthogonal neighbours.
/// </summary>
public class Bazaar_ScoutShop : Church_ScoutBase
{
    public Bazaar_ScoutShop()
    {
        listText = TextManager.getTextManager().GetText("Bazaar_PrepName_ScoutShop");
        toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_ScoutShop");
        cost = 10;
        freeable = false;
    }

    public override int GetSpriteNumber()
    {
        return 3078;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        foreach (SpawnPickupEventBase var in _builder.ItemList)
        {
            // This is an exact type match, so subclasses of ShopSpawnEvent are not scouted.
            if (var.GetType() == typeof(ShopSpawnEvent))
            {
                for (int j = var.gridX - 2; j <= var.gridX + 2; j++)
                {
                    for (int k = var.gridY - 2; k <= var.gridY + 2; k++)
                    {
                        // Only cells at distance 1 or less pass: (x+1, y) at 1 is revealed, but
                        // (x+1, y+1) at about 1.41 is not. Cells outside the grid are skipped.
                        if (_builder.MyGrid.InBounds(new GridPos(j, k)) && CheckDistance(var.gridX, var.gridY, j, k) <= 1f)
                        {
                            EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, j, k));
                        }
                    }
                }
            }
        }
    }
}
