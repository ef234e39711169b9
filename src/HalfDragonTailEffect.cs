/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the HalfDragon Tail localized long and
/// short texts and sets a sprite.
/// </summary>
public class HalfDragonTailEffect : AppliedEffect
{
	public HalfDragonTailEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Tail");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Tail");
		spriteNum = 13313;
	}
}
