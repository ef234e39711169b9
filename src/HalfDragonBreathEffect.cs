/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the HalfDragon Breath localized long
/// and short texts and sets a sprite.
/// </summary>
public class HalfDragonBreathEffect : AppliedEffect
{
	public HalfDragonBreathEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Breath");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Breath");
		spriteNum = 13313;
	}
}
