/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Assassin SwiftHand localized texts
/// and sets a sprite.
/// </summary>
public class AssasinSwiftHandEffect : AppliedEffect
{
	public AssasinSwiftHandEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Assassin_SwiftHand");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Assassin_SwiftHand");
		spriteNum = 13324;
	}
}
