/*
 * God slot priced at 10 whose CheckToggle needs GodEarthmother among the kingdom's gods. During
 * pickup generation it places an Earthmother altar near the player through ForceGod, then
 * registers an EarthmotherCorrodeHandler.
 */
using System;

public class Church_ChooseGod_Earthmother : Church_ChooseGod
{
    public Church_ChooseGod_Earthmother()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Earthmother");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Earthmother");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16388;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodEarthmother)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodEarthmother());

        EventManager.AddHandler(new EarthmotherCorrodeHandler());
    }
}
