using System;

/// <summary>
/// Slot that forces Dracul's altar and makes every fourth eligible enemy bloodless.
/// </summary>
public class Church_ChooseGod_Dracul : Church_ChooseGod
{
    public Church_ChooseGod_Dracul()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Dracul");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Dracul");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16398;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodDracul)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodDracul());

        //every fourth eligible enemy becomes bloodless
        int bloodless = 4;

        //for each existing floor
        foreach (GridLevel level in GameManager.gridManager.GridStack)
        {
            //for each gridpos of floor
            for (int i = 0; i < level.xBlocks; i++)
            {
                for (int j = 0; j < level.yBlocks; j++)
                {
                    EnemyBase e = level.GetEnemy(i, j);

                    if (e != null)
                    {
                        //if the found enemy is no plant and doesnt already has the bloodless effect
                        if (!e.GetType().IsSubclassOf(typeof(PlantBase)) && !e.Effects.CheckEffect(typeof(BloodlessEffect)))
                        {
                            bloodless--;

                            //if counter equal to 0 give effect and reset counter
                            if (bloodless == 0)
                            {
                                e.Effects.AddEffect(typeof(BloodlessEffect));
                                bloodless = 4;
                            }
                        }
                    }
                }
            }
        }

        // The leftover count is handed on so the cycle continues for enemies that appear later.
        EventManager.AddHandler(new DraculBloodlessHandler(bloodless));
    }
}
