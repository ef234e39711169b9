/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Transmuter Focus texts and sets the
/// sprite shared by the Transmuter effects.
/// </summary>
public class TransmuterFocusEffect : AppliedEffect
{
	public TransmuterFocusEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_Focus");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_Focus");
		spriteNum = 13333;
	}
}
