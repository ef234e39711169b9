/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Assassin Poison texts and sets sprite
/// 6149, shared with CorrosiveEffect.
/// </summary>
public class AssasinPoisonEffect : AppliedEffect
{
	public AssasinPoisonEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Assassin_Poison");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Assassin_Poison");
		spriteNum = 6149;
	}
}
