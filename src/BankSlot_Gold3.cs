/// <summary>
/// Bank slot priced at 50 and marked not freeable; during pickup generation it posts an
/// EarnGoldEvent that gives the current player 50 gold.
/// </summary>
public class BankSlot_Gold3 : OccupiedSlot
{
    public BankSlot_Gold3()
    {
        listText = TextManager.getTextManager().GetText("Bank_PrepName_Gold50");
        toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_Gold50");
        cost = 50;
        freeable = false;
    }

    public override int GetSpriteNumber()
    {
        return 3074;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        PlayerObject player = PlayerObject.GetPlayer();

        EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 50));
    }
}
