/// <summary>
/// A physical, lockerable item that adds 20 to the player's bonus damage percentage and 2 to the
/// health bonus while held. Removal takes both back.
/// </summary>
public class DwarvenGauntletsItem : InventoryItem
{
    public DwarvenGauntletsItem()
        : base(35, 50, TextManager.getTextManager().GetText("InvItemName_DwarvenGauntlets"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_DwarvenGauntlets");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_DwarvenGauntlets");
        SetAllSpriteNumbers(19462);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // This writes to GameManager.player, not to the _player argument, so the two overrides
        // stay balanced only when both refer to the same player.
        GameManager.player.BonusDamagePercentage += 20;
        GameManager.player.HealthBonus += 2; 
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        GameManager.player.BonusDamagePercentage -= 20;
        GameManager.player.HealthBonus -= 2;
        base.RemovedFromInventory(_player);
    }
}
