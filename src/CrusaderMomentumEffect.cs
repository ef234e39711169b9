/// <summary>
/// Holds a momentum value, zero by default or set by the second constructor, which is formatted
/// into the long description while the short text stays fixed. Apply reformats the description
/// after base.Apply. CombineEffect adds the other effect's momentum and SplitEffect subtracts it,
/// and both refresh the description. When a split leaves momentum at zero or below, Remove is
/// called on this effect, so 5 minus 5 removes it. Both methods cast their argument to
/// CrusaderMomentumEffect.
/// </summary>
public class CrusaderMomentumEffect : AppliedEffect
{
	public int momentum;

	public CrusaderMomentumEffect(EffectManager _effectManager) : base(_effectManager)
	{
		momentum = 0;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Momentum");
		spriteNum = 6159;
	}

	public CrusaderMomentumEffect(EffectManager _effectManager, int _momentum) : base(_effectManager)
	{
		momentum = _momentum;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Momentum");
		spriteNum = 6159;
	}

	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		momentum += ((CrusaderMomentumEffect)_effect).momentum;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		momentum -= ((CrusaderMomentumEffect)_effect).momentum;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_Crusader_Momentum"), momentum);
		if (momentum <= 0)
		{
			Remove();
		}
	}
}
