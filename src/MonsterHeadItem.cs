/// <summary>
/// Shared base for monster-head trophies. It fills in the common description and explanation,
/// records the starting value and adds the Trophy flag. Subclasses supply the name, sprite and
/// value.
/// </summary>
public class MonsterHeadItem : InventoryItem
{
	protected PlayerObject p;

	protected int baseValue;

	public MonsterHeadItem(int _value, int _conversionValue, string _name, string _spriteName, InventoryItemType _itemType) : base(_value, _conversionValue, _name, _spriteName, _itemType)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_MonsterHead");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_MonsterHead");
		// baseValue keeps the constructor value, which is 350 for every head shown here.
		this.baseValue = _value;
		// The Trophy flag is ORed onto whatever flags the subclass passed, so Physical and Usable
		// remain set.
		this.itemType |= InventoryItemType.Trophy;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		base.UseItem();
	}
}
