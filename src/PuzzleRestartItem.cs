/// <summary>
/// Defines a consumable quest item whose use reloads play. After the base use handling it creates a
/// loading panel and queues a switch to GameplayScene. Its add and remove hooks only defer to the
/// base class.
/// </summary>
public class PuzzleRestartItem : InventoryItem
{
    public PuzzleRestartItem()
      : base(0, -1, TextManager.getTextManager().GetText("InvItemName_PuzzleRestart"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.itemType |= InventoryItemType.Quest;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_PuzzleRestart");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PuzzleRestart");
      this.SetAllSpriteNumbers(9227);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
      base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
      // The base use handling runs before the loading panel and scene switch are set up.
      base.UseItem();
      LoadingPanel.CreateNew();
      // The switch goes to the end of the queue, so events already waiting are placed ahead of it.
      EventManager.AddEventAtEndOfQueue((GameEvent) new SwitchSceneEvent("GameplayScene"));
    }
  }
