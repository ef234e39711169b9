/// <summary>
/// A monster-head trophy defined solely by its localized name and sprite number.
/// </summary>
public class GorgonHead : MonsterHeadItem
{
	public GorgonHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GorgonHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14348);
	}
}
