/// <summary>
/// A one-charge potion. On use it spends its charge and value, queues its removal when empty, and
/// registers a DodgePotionHandler built with 100, plus a quaff sound.
/// </summary>
public class DodgePotion100Item : PotionBaseItem
{
	public DodgePotion100Item() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_DodgePotion"), "textures/HealthPotion", InventoryItemType.Physical | InventoryItemType.Usable | InventoryItemType.Quaffable)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_DodgePotion100");
		this.SetAllSpriteNumbers(17414);
		this.usable = true;

		this.Charges = 1;
		this.ConvertPerCharge = true;
		this.valuePerCharge = this.val;
	}
	public override void UseItem()
	{
		this.Charges--;
		this.Value -= this.valuePerCharge;
		// The value is clamped so subtracting valuePerCharge never leaves a negative value.
		if (this.Value < 0)
		{
			this.Value = 0;
		}
		if (this.Charges <= 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
		}
		AttackHandler attackHandler = EventManager.GetHandlerByType(typeof(AttackHandler)) as AttackHandler;
		// When an AttackHandler is registered and its awardDodge flag is still false, its
		// predictDodge flag is raised before the new dodge handler is added.
		if (attackHandler != null && !attackHandler.awardDodge)
		{
			attackHandler.predictDodge = true;
		}
		EventManager.AddHandler(new DodgePotionHandler(100));
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		base.UseItem();
	}
}
