using SpriteLoadSystem;
using UnityEngine;

/// <summary>
/// Consumable potion ingredient with no own hooks.
/// </summary>
public class WitchIngredient01Item : InventoryItem
{
    public WitchIngredient01Item()
      : base(0, -1, TextManager.getTextManager().GetText("InvItemName_FrostRoot"), "textures/ManaPotion", InventoryItemType.Physical | InventoryItemType.Consumable | InventoryItemType.UseItemSoundOnUse)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_FrostRoot");
      this.SetAllSpriteNumbers(15365);
    }
  }
