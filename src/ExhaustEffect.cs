/*
 * A fixed-text effect that sets its localised long and short descriptions and its icon number
 * once, with no logic of its own.
 */
using UnityEngine;

public class ExhaustEffect : AppliedEffect
{
	public ExhaustEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ExhaustEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ExhaustEffect");
        spriteNum = 6177;
	}
}
