/// <summary>
/// A lockable item backed by a MagePlateHandler that is created on each add. The handler computes a
/// bonus, and the item can rebuild its explanation from that bonus. Removal is signalled by
/// queueing a RemoveMagePlateEvent.
/// </summary>
public class MagePlateItem : InventoryItem
{
	private MagePlateHandler plateHandler;

	public MagePlateItem() : base(20, 40, TextManager.getTextManager().GetText("InvItemName_MagePlate"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_MagePlate");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_MagePlate");
		this.SetAllSpriteNumbers(19465);
	}

	public void UpdateDescription()
	{
		// Formats the text with the bonus times 5 and the raw bonus, so a bonus of 3 gives 15 and
		// 3. It needs plateHandler, which is set only in AddedToInventory.
		this.explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_MagePlate"), this.plateHandler.bonus * 5, this.plateHandler.bonus);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		this.plateHandler = new MagePlateHandler(this);
		EventManager.AddHandler(this.plateHandler);
		// The handler is registered before Calculate runs, so the bonus is computed as soon as the
		// item arrives.
		this.plateHandler.Calculate();
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.AddEvent(new RemoveMagePlateEvent());
		base.RemovedFromInventory(_player);
	}
}
