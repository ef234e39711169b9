/// <summary>
/// A monster-head trophy that sets only its own name and sprite number.
/// </summary>
public class NagaHead : MonsterHeadItem
{
	public NagaHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_NagaHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14349);
	}
}
