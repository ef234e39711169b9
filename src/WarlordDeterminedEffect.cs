/// <summary>
/// Adds nothing to AppliedEffect; its constructor only loads the Warlord Determined localized long
/// and short texts and sets a sprite.
/// </summary>
public class WarlordDeterminedEffect : AppliedEffect
{
	public WarlordDeterminedEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Determined");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Determined");
		spriteNum = 13317;
	}
}
