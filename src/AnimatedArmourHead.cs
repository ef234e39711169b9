/// <summary>
/// A monster-head trophy with value 350 that sets only its localized name and sprite number.
/// </summary>
public class AnimatedArmourHead : MonsterHeadItem
{
	public AnimatedArmourHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_AnimatedArmourHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(15367);
	}
}
