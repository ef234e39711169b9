/*
 * God slot priced at 10 whose CheckToggle needs GodTaurog among the kingdom's gods. During pickup
 * generation it places a Taurog altar near the player, gives every enemy on the root dungeon's
 * grid a CowardlyEffect, and registers a TaurogCowardiceHandler.
 */
using System;

public class Church_ChooseGod_Taurog : Church_ChooseGod
{
    public Church_ChooseGod_Taurog()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Taurog");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Taurog");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16396;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodTaurog)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodTaurog());

        // Reads the root dungeon's grid rather than _builder's grid, so only enemies on that grid
        // are affected.
        GridLevel level = GameManager.gridManager.RootDungeon.MyGrid;

        for (int i = 0; i < level.xBlocks; i++)
        {
            for (int j = 0; j < level.yBlocks; j++)
            {
                EnemyBase e = level.GetEnemy(i, j);

                // The check keeps an enemy that already has a CowardlyEffect from getting a second
                // one.
                if (e != null && !e.Effects.CheckEffect(typeof(CowardlyEffect)))
                {
                    e.Effects.AddEffect(typeof(CowardlyEffect));
                }
            }
        }

        EventManager.AddHandler(new TaurogCowardiceHandler());
    }
}
