/// <summary>
/// A lockable armour item that applies SlowStrikeEffect and creates a PlatemailHandler on each add.
/// The handler computes a bonus that UpdateDescription doubles into the explanation. Removal drops
/// the effect and queues a RemovePlatemailEvent.
/// </summary>
public class PlatemailItem : InventoryItem
{
	private PlatemailHandler plateHandler;

	public PlatemailItem() : base(23, 40, TextManager.getTextManager().GetText("InvItemName_Platemail"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Platemail");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PlatemailInitial");
		this.SetAllSpriteNumbers(9230);
	}

	public void UpdateDescription()
	{
		// Shows the bonus times 2, so a bonus of 4 prints 8. It relies on plateHandler, which
		// exists only after AddedToInventory.
		this.explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_Platemail"), this.plateHandler.bonus * 2);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(SlowStrikeEffect));
		this.plateHandler = new PlatemailHandler(this);
		EventManager.AddHandler(this.plateHandler);
		// Calculate runs after the handler is registered, giving an initial bonus right away.
		this.plateHandler.Calculate();
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(SlowStrikeEffect));
		EventManager.AddEvent(new RemovePlatemailEvent());
		base.RemovedFromInventory(_player);
	}
}
