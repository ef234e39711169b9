/*
 * Holds the kingdom's potion kit, which starts with zero-value health and mana potions and a
 * capacity of two. Witch_Potion.Trigger changes the kit through AddPotion and RemovePotion, and
 * cost keeps the sum of the added potions' values. InventoryGeneration later gives the player a
 * fresh copy of each kit entry. Activate is emptied, so clicking the kit does not go through the
 * prep selection in OccupiedSlot.
 */
using System;
using System.Collections.Generic;

public class PotionSlot : OccupiedSlot {
    protected List<InventoryItem> potionList;
    protected int maxSize;

    public PotionSlot() : base() {
        listText = TextManager.getTextManager().GetText("Witch_PrepName_PotionKit");
        toolTip = TextManager.getTextManager().GetText("Witch_PrepDesc_PotionKit");
        removable = false;
        cost = 0;
        potionList = new List<InventoryItem>();
        InventoryItem item = new HealthPotionItem();
        item.Value = 0;
        potionList.Add(item);
        item = new ManaPotionItem();
        item.Value = 0;
        potionList.Add(item);
        maxSize = 2;
    }

    public List<InventoryItem> PotionList {
        get { return potionList; }
        set { potionList = value; }
    }

    public int MaxSize {
        get { return maxSize; }
        set { maxSize = value; }
    }

    public override int Cost {
        get { return cost; }
        set { cost = value; }
    }

    public void AddPotion(InventoryItem _item) {
        // An item already in the list is neither added again nor charged again.
        if(!potionList.Contains(_item)) {
            potionList.Add(_item);
            cost += _item.Value;
        }
    }

    public void RemovePotion(InventoryItem _item) {
        InventoryItem _removeItem = null;
        // The match is by runtime type in the kingdom's kit, and the last match wins, so a
        // different instance of the same potion class still removes the stored entry.
        foreach(InventoryItem _i in KingdomManager.kingdom.Potions.PotionList) {
            if(_i.GetType() == _item.GetType()) {
                _removeItem = _i;
            }
        }
        if(_removeItem != null) {
            potionList.Remove(_removeItem);
            cost -= _removeItem.Value;
        }
    }

    /// <summary>
    /// Restores the constructor's starting contents and zero cost, but leaves maxSize as it is.
    /// </summary>
    public void ResetPotions() {
        cost = 0;
        potionList.Clear();
        InventoryItem item = new HealthPotionItem();
        item.Value = 0;
        potionList.Add(item);
        item = new ManaPotionItem();
        item.Value = 0;
        potionList.Add(item);
    }

    public override int GetSpriteNumber() {
        return 3076;
    }

    public override void InventoryGeneration() {
        foreach(InventoryItem _i in potionList) {
            PlayerObject _p = PlayerObject.GetPlayer();
            // Only the type and Value are carried over: each entry is rebuilt as a new instance
            // before it is queued for the player's inventory.
            InventoryItem item = (InventoryItem)InstanceBuilder.Build(_i.GetType());
            item.Value = _i.Value;
            EventManager.AddEvent(new InventoryAddItemEvent(_p, item));
        }
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel) {
    }
}
