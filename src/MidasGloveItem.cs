/// <summary>
/// A lockable glove whose effect lives in a MidasGloveHandler. The handler is registered when the
/// glove is added and removed again when the glove leaves the inventory.
/// </summary>
public class MidasGloveItem : InventoryItem
{
	public MidasGloveItem() : base(10, 45, TextManager.getTextManager().GetText("InvItemName_MidasGlove"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_MidasGlove");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_MidasGlove");
		this.SetAllSpriteNumbers(19462);
		this.hueShift = 0.5f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		EventManager.AddHandler(new MidasGloveHandler());
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Removal looks the handler up by type rather than keeping a reference, so it removes
		// whichever MidasGloveHandler the lookup returns.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(MidasGloveHandler)));
		base.RemovedFromInventory(_player);
	}
}
