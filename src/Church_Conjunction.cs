/*
 * Church slot priced at 50 that sets only its text and cost; its CheckToggle holds only when
 * GodPactmaker is among the kingdom's gods.
 */
using System;

public class Church_Conjunction : OccupiedSlot
{
    public Church_Conjunction()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_Conjunction");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_Conjunction");
        cost = 50;
    }

    public override int GetSpriteNumber()
    {
        return 16394;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodPactmaker)))
        {
            toggle = true;
        }

        return toggle;
    }
}
