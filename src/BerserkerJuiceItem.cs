/// <summary>
/// A single-charge quaffable potion. Using it spends the charge and its value and queues its own
/// removal once empty. It also makes sure a MightHandler is registered and may add a one-off
/// first-strike handler. Finally it applies a petrify-experience effect and deals 9999 non-lethal
/// damage to the player.
/// </summary>
public class BerserkerJuiceItem : PotionBaseItem
{
	public BerserkerJuiceItem() : base(15, 10, TextManager.getTextManager().GetText("InvItemName_BerserkerJuice"), "textures/HealthPotion", InventoryItemType.Physical | InventoryItemType.Usable | InventoryItemType.Quaffable)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_BerserkerJuice");
		this.SetAllSpriteNumbers(17412);
		this.usable = true;

		this.Charges = 1;
		this.ConvertPerCharge = true;
		this.valuePerCharge = this.val;
	}
	public override void UseItem()
	{
		this.Charges--;
		// Value drops by one charge's worth (valuePerCharge, taken from val in the constructor)
		// and is clamped at zero.
		this.Value -= this.valuePerCharge;
		if (this.Value < 0)
		{
			this.Value = 0;
		}
		if (this.Charges <= 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(this.owner, this));
		}
		GameEventHandler mightHandler = EventManager.GetHandlerByType(typeof(MightHandler));
		// A MightHandler is added only when none is registered, so repeated drinks share one
		// handler.
		if (mightHandler == null)
		{
			EventManager.AddHandler(new MightHandler());
		}
		GameEventHandler firstStrikeHandler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
		// The one-off first-strike handler is added only when no such handler exists and the
		// player has neither first-strike effect.
		if (firstStrikeHandler == null && !GameManager.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !GameManager.player.Effects.CheckEffect(typeof(FirstStrikeEffect)))
		{
			EventManager.AddHandler(new OnceOffFirstStrikeHandler());
		}
		GameManager.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(GameManager.player.Effects, 1));
		GameManager.player.TakeNonLethalDamage(9999);
		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		base.UseItem();
	}
}
