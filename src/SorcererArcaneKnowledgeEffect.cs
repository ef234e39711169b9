/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Sorcerer ArcaneKnowledge texts and sets
/// the sprite also used by ConversionBonusEffect.
/// </summary>
public class SorcererArcaneKnowledgeEffect : AppliedEffect
{
	public SorcererArcaneKnowledgeEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_ArcaneKnowledge");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_ArcaneKnowledge");
		spriteNum = 13335;
	}
}
