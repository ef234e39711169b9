/// <summary>
/// A monster-head trophy that sets only its localized name and sprite number.
/// </summary>
public class MeatManHead : MonsterHeadItem
{
	public MeatManHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_MeatManHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14338);
	}
}
