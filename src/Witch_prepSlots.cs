/// <summary>
/// Witch potion slots switch potions in and out of the kingdom's PotionSlot kit instead of becoming
/// the building's prep. Each subclass only sets its potion item, and Witch_Potion takes its list
/// text, sprite and reported cost from that item. During Preparation, Trigger adds the potion when
/// it is off and the kit has room, or removes it when it is on, then refreshes the panels.
/// CheckToggle recomputes the on state by looking for the same potion type in the kit.
/// </summary>
public class Witch_Antidote : Witch_Potion {
    public Witch_Antidote() : base() {
        item = new AntidotePotionItem();
    }
}

public class Witch_Crush : Witch_Potion {
    public Witch_Crush() : base() {
        item = new CrushingPotionItem();
    }
}

public class Witch_DamageToMana : Witch_Potion {
    public Witch_DamageToMana() : base() {
        item = new DamageToManaPotionItem();
    }
}

public class Witch_Dodge : Witch_Potion {
    public Witch_Dodge() : base() {
        item = new DodgePotionItem();
    }
}

public class Witch_Fortitude : Witch_Potion {
    public Witch_Fortitude() : base() {
        item = new ManaFortitudePotionItem();
    }
}

public class Witch_Health : Witch_Potion {
    public Witch_Health() : base() {
        item = new HealthPotionItem();
        // A value of 0 matches the kit's default health entry, and the Cost getter reads
        // item.Value, so this slot reports 0; the Cost setter only writes the backing field.
        item.Value = 0;
        Cost = 0;
    }
}

public class Witch_Mana : Witch_Potion {
    public Witch_Mana() : base() {
        item = new ManaPotionItem();
        item.Value = 0;
        Cost = 0;
    }
}

public class Witch_Potion : OccupiedSlot {

    public Witch_Potion() : base() {
        listText = string.Empty;
        // The -1 here is never displayed, because the Cost getter below reports the item's Value,
        // or 0 when there is no item.
        cost = -1;
        toggle = false;
        freeable = false;
    }

    public override string ListText {
        // There is no null check, so a subclass must set item before ListText or the sprite is
        // read.
        get { return item.Name; }
    }

    public override string ToolTip {
        get {
            if(item != null) {
                return item.Name + "\n" + "!#m#!" + item.Description;
            }
            return string.Empty;
        }
    }

    public override int Cost {
        get {
            if(item != null) {
                return item.Value;
            }
            return 0;
        }
        set { cost = value; }
    }

    public override bool CheckToggle() {
        toggle = false;
        // Any kit entry of the same type turns the slot on. With the default kit, Witch_Health and
        // Witch_Mana report on and the others report off.
        foreach(InventoryItem _i in KingdomManager.kingdom.Potions.PotionList) {
            if(_i.GetType() == item.GetType()) {
                toggle = true;
            }
        }
        return toggle;
    }

    public override int GetSpriteNumber() {
        return item.SpriteNumber;
    }

    /// <summary>
    /// Inventory is filled by PotionSlot.InventoryGeneration from the kit, not by the individual
    /// potion slots.
    /// </summary>
    public override void InventoryGeneration() {
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel) {
    }

    public override void Trigger() {
        if(KingdomManager.kingdom.CurrentState == KingdomState.Preparation) {
            PotionSlot _potion = KingdomManager.kingdom.Potions;
            if(!toggle) {
                // With MaxSize 2 and the two default entries, the kit is already full, so another
                // potion can only be added after one is switched off.
                if(_potion.PotionList.Count < _potion.MaxSize) {
                    toggle = true;
                    KingdomManager.kingdom.Potions.AddPotion(item);
                }
            } else {
                toggle = false;
                // RemovePotion matches by type, so the kit's entry is removed even if it is a
                // different instance from this slot's item.
                KingdomManager.kingdom.Potions.RemovePotion(item);
            }

            KingdomManager.interfaceManager.RefreshPanels();

        }
    }
}

public class Witch_Reflex : Witch_Potion {
    public Witch_Reflex() : base() {
        item = new ReflexPotionItem();
    }
}

public class Witch_Strength : Witch_Potion {
    public Witch_Strength() : base() {
        item = new StrengthPotionItem();
    }
}
