/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the HalfDragon Stature localized long
/// and short texts and sets a sprite.
/// </summary>
public class HalfDragonStatureEffect : AppliedEffect
{
	public HalfDragonStatureEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_HalfDragon_Stature");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HalfDragon_Stature");
		spriteNum = 13313;
	}
}
