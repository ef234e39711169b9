/// <summary>
/// Locker prep slots. LockerSlot wraps a stored item, and its list text, tooltip, sprite and hue
/// come from that item. Activating it in Preparation drops the building's current prep and every
/// other building's LockerSlot prep before selecting it, so at most one plain locker item is chosen
/// across the kingdom. InventoryGeneration gives the player a fresh copy of the item marked
/// FromLocker. LockerSlot_meta is a fixed 25-cost entry, and LockerSlot_reclaim shows a stored item
/// but on activation either asks to confirm a 50-gold reclaim or shows a refusal message.
/// </summary>
public class LockerSlot : OccupiedSlot {
    public LockerSlot() {
        listText = string.Empty;
        // The empty locker has no item, so Activate ignores it and the getters below fall back to
        // empty text, sprite -1 and hue 0.
        cost = -1;
        freeable = false;
    }

    public LockerSlot(InventoryItem _item) {
        item = _item;
        freeable = false;
    }

    public override string ToolTip {
        get {
            if(item != null) {
                return "!#m#!" + item.Description;
            }
            // Without an item, the tooltip falls back to the generic locker description rather
            // than an empty string.
            return TextManager.getTextManager().GetText("AdventurersGuild_Locker_Desc");
        }
    }

    public override string ListText {
        get {
            if(item != null) {
                return item.Name;
            }
            return string.Empty;
        }
    }

    public override int Cost {
        get { return cost; }
        set { cost = value; }
    }

    public override int GetSpriteNumber() {
        if(item != null) {
            return item.SpriteNumber;
        }
        return -1;
    }

    public override float GetHueShift() {
        if(item != null) {
            return item.HueShift;
        }
        return 0;
    }

    public override void InventoryGeneration() {
        PlayerObject player = PlayerObject.GetPlayer();
        // Only the stored item's type is passed to the builder, so the player receives a new
        // instance and the stored item itself is left in the locker.
        InventoryItem newItem = (InventoryItem)InstanceBuilder.Build(item.GetType());
        // The built copy has the Lockerable flag cleared so it behaves as a normal inventory item in
        // the run.
        newItem.ItemType &= ~InventoryItemType.Lockerable;
        newItem.FromLocker = true;
        EventManager.AddEvent(new InventoryAddItemEvent(player, newItem));
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel) {
        if(KingdomManager.kingdom.CurrentState == KingdomState.Preparation && item != null) {
            if(_building.CurrentPrep != null) {
                EventManager.AddEvent(new RemovePrepEvent(_building.CurrentPrep));
            }
            foreach(BuildingBase _b in KingdomManager.kingdom.Buildings) {
                // The exact type comparison means only plain LockerSlot preps on other buildings
                // are removed; subclasses such as LockerSlot_reclaim do not match.
                if(_b != _building && _b.CurrentPrep != null && _b.CurrentPrep.GetType() == typeof(LockerSlot)) {
                    EventManager.AddEvent(new RemovePrepEvent(_b.CurrentPrep));
                }
            }
            // When this slot was already the current prep, the removal queued above is the only
            // event, so clicking it again deselects it.
            if(_building.CurrentPrep != this) {
                EventManager.AddEvent(new AddPrepEvent(this, _building));
                EventManager.AddEvent(new UIClosePanelEvent(_panel));
            }
        }
    }
}

public class LockerSlot_meta : OccupiedSlot {
    public LockerSlot_meta() : base() {
        listText = TextManager.getTextManager().GetText("AdventurersGuild_PrepName_Locker");
        toolTip = TextManager.getTextManager().GetText("AdventurersGuild_PrepDesc_Locker");
        cost = 25;
        freeable = false;
    }

    public override int GetSpriteNumber() {
        return 3078;
    }
}

public class LockerSlot_reclaim : LockerSlot {
    /// <summary>
    /// The same fee is shown as the slot's cost, checked against the kingdom's gold and passed to
    /// the reclaim event.
    /// </summary>
    private int reclaimFee = 50;

    public LockerSlot_reclaim() : base() {
        listText = string.Empty;
        cost = reclaimFee;
        freeable = false;
        faded = true;
    }

    public LockerSlot_reclaim(InventoryItem _item) {
        item = _item;
        cost = reclaimFee;
        freeable = false;
        faded = true;
    }

    public override string ToolTip {
        // The tooltip is always the reclaim text, even when an item is stored.
        get {
            return TextManager.getTextManager().GetText("AdventurersGuild_Locker_Reclaim");
        }
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel) {
        // Gold is only checked here. The reclaim itself is deferred to the confirmed
        // ReclaimLockerEvent, which receives the item's type and the fee.
        if (KingdomManager.kingdom.Gold >= reclaimFee) {
            EventManager.AddEvent(new ConfirmChoiceEvent(
                TextManager.getTextManager().GetText("AdventurersGuild_Locker_ConfirmReclaim"),
                typeof(ReclaimLockerEvent),
                new object[] { item.GetType(), reclaimFee }));
        } else {
            EventManager.AddEvent(new UIShowMessageEvent(
                TextManager.getTextManager().GetText("AdventurersGuild_Locker_Reclaim_Deny")));
        }
        // The overlay is refreshed for the current state in both branches.
        _building.SetStateOverlay(KingdomManager.kingdom.CurrentState);
    }
}
