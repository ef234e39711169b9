/// <summary>
/// A monster-head trophy that only sets its own name and sprite number.
/// </summary>
public class VampireHead : MonsterHeadItem
{
	public VampireHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_VampireHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14342);
	}
}
