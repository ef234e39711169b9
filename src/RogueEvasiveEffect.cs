/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Rogue Evasive localized long and
/// short texts and sets a sprite.
/// </summary>
public class RogueEvasiveEffect : AppliedEffect
{
	public RogueEvasiveEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Evasive");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Evasive");
		spriteNum = 6155;
	}
}
