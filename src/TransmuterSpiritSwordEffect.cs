/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Transmuter SpiritSword texts and sets
/// the sprite shared by the Transmuter effects.
/// </summary>
public class TransmuterSpiritSwordEffect : AppliedEffect
{
	public TransmuterSpiritSwordEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_SpiritSword");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_SpiritSword");
		spriteNum = 13333;
	}
}
