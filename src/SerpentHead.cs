/// <summary>
/// A monster-head trophy that only sets its localized name and sprite number.
/// </summary>
public class SerpentHead : MonsterHeadItem
{
	public SerpentHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_SerpentHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14341);
	}
}
