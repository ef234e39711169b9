/// <summary>
/// A one-charge mana potion. Using it spends the charge and value and queues its removal when
/// empty. It then queues a mana-burn cure, a quaff event carrying 1, and a sound.
/// </summary>
public class ManaPotionItem : PotionBaseItem
{
	public ManaPotionItem() : base(10, 10, TextManager.getTextManager().GetText("InvItemName_ManaPotion"), "textures/ManaPotion", InventoryItemType.Physical | InventoryItemType.Usable | InventoryItemType.Quaffable)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_ManaPotion");
		this.SetAllSpriteNumbers(17409);
		this.usable = true;
		// ManaBurnEffect is added to this potion's RemovedEffects set in the constructor.
		this.RemovedEffects.AddEffect(typeof(ManaBurnEffect));
		this.Charges = 1;
		this.ConvertPerCharge = true;
		this.valuePerCharge = this.val;
	}

	public override void UseItem()
	{
		this.Charges--;
		this.Value -= this.valuePerCharge;
		if (this.Value < 0)
		{
			this.Value = 0;
		}
		if (this.Charges <= 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
		}
		// The cure is queued before the quaff event, so the two run in that order.
		EventManager.AddEvent(new PlayerManaBurnCureEvent(this.owner));
		EventManager.AddEvent(new QuaffManaPotionEvent(this.owner, this, 1));
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		base.UseItem();
	}

	public override void MouseOverItem()
	{
		base.MouseOverItem();
		// Hovering queues the same quaff event through AddSimulatedEvent instead of AddEvent, with
		// the same arguments UseItem uses.
		EventManager.AddSimulatedEvent(new QuaffManaPotionEvent(this.owner, this, 1));
	}
}
