/// <summary>
/// Bank preparation slot costing 25 that cannot be freed; its pickup generation ignores the builder
/// and grants the player exactly 25 gold through an earn-gold event.
/// </summary>
public class BankSlot_Gold1 : OccupiedSlot
{
	public BankSlot_Gold1()
	{
		this.listText = TextManager.getTextManager().GetText("Bank_PrepName_Gold25");
		this.toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_Gold25");
		this.cost = 25;
		this.freeable = false;
	}

	public override int GetSpriteNumber()
	{
		return 3072;
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		PlayerObject player = PlayerObject.GetPlayer();
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 25));
	}
}
