/*
 * Shows the stack count as a number of spells in its long text. The constructor and Apply display
 * a count of zero as one; Remove formats the raw count.
 */
using UnityEngine;

public class LearningEffect : AppliedEffect
{
	public LearningEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		int numSpells = effectCount;
		// A zero count is displayed as 1; any other count, such as 3, is shown unchanged.
		if (effectCount == 0)
        {
            numSpells = 1;
        }
        Description = string.Format(
			TextManager.getTextManager().GetText("EffectDescription_LearningEffect"),
			numSpells);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_LearningEffect");
        spriteNum = 13314;
	}
	
	public override void Apply()
	{
		base.Apply();
		int numSpells = effectCount;
		if (effectCount == 0)
        {
            numSpells = 1;
        }
        Description = string.Format(
			TextManager.getTextManager().GetText("EffectDescription_LearningEffect"),
			numSpells);
	}
	
	public override void Remove()
	{
		base.Remove();
		// Unlike Apply, this uses effectCount directly, so a count of 0 is formatted as 0.
		Description = string.Format(
			TextManager.getTextManager().GetText("EffectDescription_LearningEffect"),
			effectCount);
	}
}
