/*
 * God slot priced at 10 whose CheckToggle needs GodGlowingGuardian among the kingdom's gods.
 * During pickup generation it places that god's altar near the player through ForceGod, then
 * registers a GlowingGuardianPietyHandler.
 */
using System;

public class Church_ChooseGod_GlowingGuardian : Church_ChooseGod
{
    public Church_ChooseGod_GlowingGuardian()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_GlowingGuardian");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_GlowingGuardian");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16384;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodGlowingGuardian)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodGlowingGuardian());

        EventManager.AddHandler(new GlowingGuardianPietyHandler());
    }
}
