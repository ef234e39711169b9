/// <summary>
/// Defines a Lockerable consumable teddy with its text, sprite and hue shift. It overrides no
/// hooks, so holding, using or removing it runs only the base InventoryItem behaviour.
/// </summary>
public class ThiefQuestTeddyItem : InventoryItem
{
    public ThiefQuestTeddyItem()
      : base(95, 1, TextManager.getTextManager().GetText("InvItemName_QuestTeddy"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Consumable)
    {
      this.itemType |= InventoryItemType.Lockerable;
      this.description = TextManager.getTextManager().GetText("InvItemDescription_QuestTeddy");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_QuestTeddy");
      this.SetAllSpriteNumbers(3077);
      this.hueShift = 0.5f;
    }
  }
