/// <summary>
/// Carries a crush value of 75, which is formatted into the long description; the short text and
/// the sprite are fixed.
/// </summary>
public class CrushingBlowEffect : AppliedEffect
{
	public int crushVal = 75;

	public CrushingBlowEffect(EffectManager _effectManager): base(_effectManager)
	{
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_CrushingBlowEffect"), crushVal);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CrushingBlowEffect");
		spriteNum = 6167;
	}
}
