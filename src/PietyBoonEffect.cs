/*
 * Boon effect for a piety change, 1 with the default constructor. The second constructor sets both
 * the template and the sprite from the sign of the value.
 */
using UnityEngine;

public class PietyBoonEffect : AppliedEffect
{
    int pietyNum;

    public PietyBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        pietyNum = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPietyGain"), pietyNum);
        spriteNum = 6167;

    }

    public PietyBoonEffect(EffectManager _effectManager, int _pietyNum) : base(_effectManager)
    {
        pietyNum = _pietyNum;
        // Zero or more uses the gain sprite and gain text. A value of -2 uses the lose sprite and
        // shows 2, because Abs strips the minus sign.
        if (pietyNum >= 0)
        {
            spriteNum = 6167;
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPietyGain"), pietyNum);
        }
        else
        {
            spriteNum = 6165;
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPietyLose"), Mathf.Abs(pietyNum));
        }
    }
}
