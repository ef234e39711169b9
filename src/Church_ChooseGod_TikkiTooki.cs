/*
 * God slot priced at 10 whose CheckToggle needs GodTikkiTooki among the kingdom's gods. During
 * pickup generation it places that god's altar near the player through ForceGod, then registers a
 * TikkiProtectionHandler.
 */
using System;

public class Church_ChooseGod_TikkiTooki : Church_ChooseGod
{
    public Church_ChooseGod_TikkiTooki()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_TikkiTooki");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_TikkiTooki");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16390;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodTikkiTooki)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodTikkiTooki());

        EventManager.AddHandler(new TikkiProtectionHandler());
    }
}
