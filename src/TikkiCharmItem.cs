/// <summary>
/// Defines a consumable charm with text, sprite and hue shift only. It overrides no hooks, so all
/// of its behaviour comes from the base InventoryItem.
/// </summary>
public class TikkiCharmItem : InventoryItem
{
    public TikkiCharmItem()
      : base(1, 5, TextManager.getTextManager().GetText("InvItemName_TikkiCharm"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_TikkiCharm");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_TikkiCharm");
      this.hueShift = 0.5f;
      this.SetAllSpriteNumbers(9228);
    }
  }
