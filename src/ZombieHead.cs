/// <summary>
/// A monster-head trophy that supplies only its name and sprite number.
/// </summary>
public class ZombieHead : MonsterHeadItem
{
	public ZombieHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_ZombieHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14337);
	}
}
