/// <summary>
/// Adds nothing to AppliedEffect; its constructor only loads the Warlord Courageous localized long
/// and short texts and sets a sprite.
/// </summary>
public class WarlordCourageousEffect : AppliedEffect
{
	public WarlordCourageousEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Courageous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Courageous");
		spriteNum = 13318;
	}
}
