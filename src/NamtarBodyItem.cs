/// <summary>
/// Defines a quest item flagged Physical, Consumable and Quest, with its text and sprite. Its add
/// and remove hooks only defer to the base InventoryItem, so it adds no stats or effects of its
/// own.
/// </summary>
public class NamtarBodyItem : InventoryItem
{
    public NamtarBodyItem()
      : base(0, -1, TextManager.getTextManager().GetText("InvItemName_NamtarBody"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.itemType |= InventoryItemType.Quest;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_NamtarBody");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarBody");
      this.SetAllSpriteNumbers(5121);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      base.RemovedFromInventory(_player);
    }
  }
