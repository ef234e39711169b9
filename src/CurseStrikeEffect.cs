/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the CurseStrikeEffect texts and sets the
/// sprite it shares with CursedEffect.
/// </summary>
public class CurseStrikeEffect : AppliedEffect
{
	public CurseStrikeEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CurseStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CurseStrikeEffect");
		spriteNum = 6151;
	}
}
