/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Gorgon AzureBody localized long
/// and short texts and sets a sprite.
/// </summary>
public class GorgonAzureBodyEffect : AppliedEffect
{
	public GorgonAzureBodyEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_AzureBody");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_AzureBody");
		spriteNum = 13313;
	}
}
