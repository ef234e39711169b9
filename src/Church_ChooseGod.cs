/*
 * Church slot priced at 50. Its ForceGod helper, used by the god subclasses, puts an altar of the
 * given god two cells diagonally from the player. Altars that already have that god are moved
 * there. If none has it, the first altar in the item list is given that god and moved instead.
 */
using System;

public class Church_ChooseGod : OccupiedSlot
{
    public Church_ChooseGod()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod");
        cost = 50;
    }

    public override string ToolTip
    {
        get
        {
            // Joins the name and description with a newline and a fixed separator string.
            return listText + "\n!#m#!" + toolTip;
        }
    }

    public override int GetSpriteNumber()
    {
        return 3087;
    }

    protected void ForceGod(DungeonBuilderBase _builder, GodBase _forcedGod)
    {
        bool forced = false;

        // The first pass moves every altar whose god has exactly the forced god's type.
        foreach (SpawnPickupEventBase var in _builder.ItemList)
        {
            if (var.GetType() == typeof(AltarSpawnEvent))
            {
                AltarSpawnEvent altar = (AltarSpawnEvent)var;

                if (altar.god.GetType() == _forcedGod.GetType())
                {
                    forced = true;

                    // Range(0, 2) gives 0 or 1, which (v - 0.5) * 4 floors to -2 or 2. The altar
                    // therefore lands on one of the four diagonal cells two away; for example, a
                    // player at (10, 7) with draws 1 and 0 gives (12, 5).
                    int x = UnityEngine.Random.Range(0, 2);
                    x = UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                    int y = UnityEngine.Random.Range(0, 2);
                    y = UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;

                    int it = 0;

                    // Redraws while the cell does not allow items, for at most 25 counted tries;
                    // after that, the last cell drawn is kept.
                    while (!_builder.MyGrid.AllowsItems(x, y) && it < 25)
                    {
                        if (it < 25)
                        {
                            it++;
                        }

                        x = UnityEngine.Random.Range(0, 2);
                        x = UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4) + GameManager.player.GridPosX;
                        y = UnityEngine.Random.Range(0, 2);
                        y = UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4) + GameManager.player.GridPosY;
                        if (!_builder.MyGrid.InBounds(x, y))
                        {
                            // A draw outside the grid is not counted toward the 25 tries.
                            it--;
                        }
                    }

                    altar.gridX = x;
                    altar.gridY = y;
                }
            }
        }

        // No altar had the forced god, so the first altar takes that god. With no altars at all,
        // nothing changes.
        if (!forced)
        {
            foreach (SpawnPickupEventBase var in _builder.ItemList)
            {
                if (var.GetType() == typeof(AltarSpawnEvent))
                {
                    AltarSpawnEvent altar = (AltarSpawnEvent)var;

                    altar.god = _forcedGod;

                    int x = UnityEngine.Random.Range(0, 2);
                    // Offsets stay relative here, and the player's position is added when checking
                    // and assigning.
                    x = UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4);
                    int y = UnityEngine.Random.Range(0, 2);
                    y = UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4);

                    int it = 0;

                    // Always stays in bounds, and tries up to 25 times for a tile that allows items.
                    while (!_builder.MyGrid.InBounds(GameManager.player.GridPosX + x, GameManager.player.GridPosY + y)
                        || (!_builder.MyGrid.AllowsItems(GameManager.player.GridPosX + x, GameManager.player.GridPosY + y) && it < 25))
                    {
                        it++;

                        x = UnityEngine.Random.Range(0, 2);
                        x = UnityEngine.Mathf.FloorToInt((x - 0.5f) * 4);
                        y = UnityEngine.Random.Range(0, 2);
                        y = UnityEngine.Mathf.FloorToInt((y - 0.5f) * 4);
                        if (!_builder.MyGrid.InBounds(GameManager.player.GridPosX + x, GameManager.player.GridPosY + y))
                        {
                            it--;
                        }
                    }

                    altar.gridX = GameManager.player.GridPosX + x;
                    altar.gridY = GameManager.player.GridPosY + y;

                    // Only one altar is converted.
                    break;
                }
            }
        }
    }
}
