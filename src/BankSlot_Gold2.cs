/// <summary>
/// Bank preparation slot costing 35 that cannot be freed; its pickup generation ignores the builder
/// and grants the player exactly 35 gold through an earn-gold event.
/// </summary>
public class BankSlot_Gold2 : OccupiedSlot
{
	public BankSlot_Gold2()
	{
		this.listText = TextManager.getTextManager().GetText("Bank_PrepName_Gold35");
		this.toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_Gold35");
		this.cost = 35;
		this.freeable = false;
	}

	public override int GetSpriteNumber()
	{
		return 3073;
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		PlayerObject player = PlayerObject.GetPlayer();
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 35));
	}
}
