/*
 * Boon effect for a monster resistance percent, 1 with the default constructor. The second
 * constructor chooses both the template and the sprite by the sign of the value.
 */
using UnityEngine;

public class MonsterMRBoonEffect : AppliedEffect
{
    int percent;

    public MonsterMRBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        percent = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMonsterResistGain"), percent);
        spriteNum = 6167;
    }

    public MonsterMRBoonEffect(EffectManager _effectManager, int _percent)
        : base(_effectManager)
    {
        percent = _percent;
        // Zero or more uses the gain text and gain sprite. A value of -10 switches to the lose
        // sprite and shows 10 in the lose text, because Abs strips the sign.
        if (percent >= 0)
        {
            spriteNum = 6167;
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMonsterResistGain"), percent);
        }
        else
        {
            spriteNum = 6165;
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMonsterResistLose"), Mathf.Abs(percent));
        }
    }
}
