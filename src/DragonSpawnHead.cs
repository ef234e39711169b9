/// <summary>
/// A monster-head trophy with value 350 that supplies only its localized name and sprite.
/// </summary>
public class DragonSpawnHead : MonsterHeadItem
{
	public DragonSpawnHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_DragonSpawnHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(15365);
	}
}
