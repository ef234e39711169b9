/// <summary>
/// Bank slot that cannot be freed or removed; its pickup generation moves all saved kingdom gold to
/// the player, subtracting the whole amount so the saved total ends at zero and raising an
/// earn-gold event for that amount.
/// </summary>
public class BankSlot_DemoGold : OccupiedSlot
{
	public BankSlot_DemoGold()
	{
		this.listText = "Dungeon Gold";
		this.freeable = false;
		this.removable = false;
	}

	public override string GetSpritePath()
	{
		return "textures/Buildings/Slots/PickupSwap_AttackForHealth";
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		int kingdomGold = InfoCarrier.GetInfoCarrier().SaveData.kingdomGold;
		PlayerObject player = PlayerObject.GetPlayer();
		InfoCarrier.GetInfoCarrier().SaveData.kingdomGold -= kingdomGold;
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, kingdomGold));
	}
}
