/// <summary>
/// Defines a usable scroll that, for 80 gold, is exchanged for a MidasPlateItem. Its add and remove
/// hooks only defer to the base class.
/// </summary>
public class RogueScrollItem : InventoryItem
{
    public RogueScrollItem()
      : base(1, -1, TextManager.getTextManager().GetText("InvItemName_RogueScroll"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_RogueScroll");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_RogueScroll");
      this.SetAllSpriteNumbers(19459);
      this.usable = true;
    }

    public override void UseItem()
    {
      // With fewer than 80 Gold the use returns early and the scroll stays. With exactly 80 the
      // exchange goes ahead.
      if (GameManager.player.Gold < 80)
        return;
      // Three events are queued in order: spend 80 gold, remove this scroll, then add a new
      // MidasPlateItem to the same owner.
      EventManager.AddEvent((GameEvent) new SpendGoldEvent(GameManager.player, 80));
      EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(this.owner, (InventoryItem) this));
      EventManager.AddEvent((GameEvent) new InventoryAddItemEvent(this.owner, (InventoryItem) new MidasPlateItem()));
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
