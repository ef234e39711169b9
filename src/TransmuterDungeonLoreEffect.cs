/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Transmuter DungeonLore texts and sets
/// the sprite shared by all three Transmuter effects.
/// </summary>
public class TransmuterDungeonLoreEffect : AppliedEffect
{
	public TransmuterDungeonLoreEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_DungeonLore");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_DungeonLore");
		spriteNum = 13333;
	}
}
