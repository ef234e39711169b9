/*
 * Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
 * number.
 */
using UnityEngine;

public class StoneformManaBoonEffect : AppliedEffect
{

    public StoneformManaBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneformMana");
        spriteNum = 6163;
    }
}
