/*
 * God slot priced at 10 whose CheckToggle needs GodMysteraAnnur among the kingdom's gods. During
 * pickup generation it places that god's altar near the player through ForceGod, then registers a
 * MysteraResistHandler.
 */
using System;

public class Church_ChooseGod_Mystera : Church_ChooseGod
{
    public Church_ChooseGod_Mystera()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Mystera");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Mystera");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16392;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodMysteraAnnur)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodMysteraAnnur());

        EventManager.AddHandler(new MysteraResistHandler());
    }
}
