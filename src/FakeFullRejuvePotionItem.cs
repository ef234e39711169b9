/// <summary>
/// Defines a consumable quest potion that does not stay in the inventory. Adding it queues a
/// FindGlowingGuardianPotionEvent and then queues removal of this same item from the player's
/// inventory.
/// </summary>
public class FakeFullRejuvePotionItem : InventoryItem
{
    public FakeFullRejuvePotionItem()
      : base(15, 10, TextManager.getTextManager().GetText("InvItemName_FakeFullRejuvePotion"), "textures/ManaPotion", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      // The Quest flag is OR-ed in after the base constructor runs, on top of the Physical,
      // Consumable and UseItemSoundOnUse flags passed to it.
      this.itemType |= InventoryItemType.Quest;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_FakeFullRejuvePotion");
      this.SetAllSpriteNumbers(3076);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
      EventManager.AddEvent((GameEvent) new FindGlowingGuardianPotionEvent());
      EventManager.AddEvent((GameEvent) new InventoryRemoveItemEvent(GameManager.player, (InventoryItem) this));
    }
  }
