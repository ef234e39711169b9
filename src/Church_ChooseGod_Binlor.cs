/*
 * God slot priced at 10 whose CheckToggle holds only when GodBinlor is among the kingdom's gods.
 * During pickup generation it places a Binlor altar near the player, then changes about 30 percent
 * of the grid's walls. Each chosen wall loses Destructible and gains Flyable, and it and its
 * neighbours are flagged Dirty before one terrain reapply event is queued.
 */
using System;
using System.Collections.Generic;

public class Church_ChooseGod_Binlor : Church_ChooseGod
{
    public Church_ChooseGod_Binlor()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Binlor");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Binlor");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16386;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodBinlor)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodBinlor());

        int x;
        int y;

        // Collects every wall cell, column by column.
        List<GridPos> allwalls = new List<GridPos>();

        x = 0;
        while (x < _builder.MyGrid.xBlocks)
        {
            y = 0;
            while (y < _builder.MyGrid.yBlocks)
            {
                if (_builder.MyGrid.IsWall(x, y))
                {
                    allwalls.Add(new GridPos(x, y));
                }

                y++;
            }

            x++;
        }

        // Rounds up: 47 walls gives 47 / 10 * 3 = 14.1, so 15 walls change; with no walls, none
        // do.
        int wallsToOpen = UnityEngine.Mathf.CeilToInt((((float)allwalls.Count / 10) * 3));

        for (int i = 0; i < wallsToOpen; i++)
        {
            if (allwalls.Count > 0)
            {
                GridLevel level = _builder.MyGrid;

                // Each pick is removed from the list afterwards, so no wall is chosen twice.
                int temp = UnityEngine.Random.Range(0, allwalls.Count);

                // Clears Destructible and then adds Flyable, reading the flags fresh each time so
                // the first change is kept.
                level.SetGridFlags(allwalls[temp], level.terrain[allwalls[temp].x, allwalls[temp].y].Flags & ~GridFlags.Destructible);

                level.SetGridFlags(allwalls[temp], level.terrain[allwalls[temp].x, allwalls[temp].y].Flags | GridFlags.Flyable);

                // Flags the chosen wall and its eight neighbours Dirty, skipping cells outside the
                // grid.
                x = allwalls[temp].x - 1;
                while (x < allwalls[temp].x + 2)
                {
                    y = allwalls[temp].y - 1;
                    while (y < allwalls[temp].y + 2)
                    {
                        if (x >= 0 && x < level.xBlocks && y >= 0 && y < level.yBlocks)
                        {
                            level.SetGridFlags(new GridPos(x, y), level.terrain[x, y].Flags | GridFlags.Dirty);
                        }

                        y++;
                    }

                    x++;
                }

                allwalls.RemoveAt(temp);
            }
        }

        // Queued once, after all flag changes.
        EventManager.AddEvent(new TerrainReApplyEvent(_builder.MyGrid));
    }
}
