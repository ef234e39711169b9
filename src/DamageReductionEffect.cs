/// <summary>
/// Shows a stack count in both description texts. The constructor formats them with 1, and Apply
/// and Remove rebuild them from effectCount after the base call has run, so the texts follow
/// whatever count the base class holds. The sprite is set once in the constructor and never
/// changes.
/// </summary>
public class DamageReductionEffect : AppliedEffect
{
	public DamageReductionEffect(EffectManager _effectManager) : base(_effectManager)
	{
		spriteNum = 6170;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), 1);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), 1);
	}

	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), effectCount);
	}

	public override void Remove()
	{
		base.Remove();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_DamageReductionEffect"), effectCount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_DamageReductionEffect"), effectCount);
	}
}
