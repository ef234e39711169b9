/*
 * Wizard's Tower prep slots that change how pickups are generated. At pickup generation,
 * GlyphMagnet_Base takes one glyph item out of the builder's item list and queues it for the
 * player's inventory. It prefers the types in glyphList in order and otherwise picks at random;
 * subclasses fill that list with the fireball glyph or a shuffled set of attack glyphs. The
 * PickupSwap slots either queue a PickupSwapGenEvent with two entries of one spawn-event type, or,
 * in the _alt variants, register a charge handler after placement. GlyphMagnet_Defend and
 * GlyphMagnet_Extra only set text, cost and sprite.
 */
using System;
using System.Collections.Generic;

public class GlyphMagnet_Attack_X : GlyphMagnet_Base {
    public GlyphMagnet_Attack_X() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetAttack");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetAttack");
        cost = 20;

        glyphList.Add(typeof(FirstStrikeGlyph));
        glyphList.Add(typeof(MightGlyph));
        glyphList.Add(typeof(SummonGlyph));
        // Each of the ten passes moves a randomly chosen type to the front, which leaves the three
        // glyphs in a random order of preference.
        for(int i = 0; i < 10; i++) {
            int index = UnityEngine.Random.Range(0, glyphList.Count);
            Type _t = glyphList[index];
            glyphList.RemoveAt(index);
            glyphList.Insert(0, _t);
        }
    }

    public override int GetSpriteNumber() {
        return 1030;
    }
}

public class GlyphMagnet_Base : OccupiedSlot {
    /// <summary>
    /// glyphList is an ordered preference list; the base leaves it empty, so a plain
    /// GlyphMagnet_Base always falls back to a random glyph.
    /// </summary>
    protected List<Type> glyphList;

    public GlyphMagnet_Base() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_AttackForHealth");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_AttackForHealth");
        cost = 20;
        glyphList = new List<Type>();
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        var glyphItemList = new List<ItemSpawnEvent>();
        foreach(SpawnPickupEventBase _s in _builder.ItemList) {
            // Only exact ItemSpawnEvent entries are considered, and IsSubclassOf excludes an item
            // whose type is exactly GlyphItem.
            if(_s.GetType() == typeof(ItemSpawnEvent)) {
                ItemSpawnEvent _is = (ItemSpawnEvent)_s;
                if(_is.item.GetType().IsSubclassOf(typeof(GlyphItem))) {
                    glyphItemList.Add(_is);
                }
            }
        }
        ItemSpawnEvent _return = null;
        // With no glyph pickups in the dungeon, nothing is taken or given.
        if(glyphItemList.Count == 0) {
            return;
        }
        // The outer loop goes through preferences and the inner loop through candidates. For
        // example, with [Might, FirstStrike, Summon] and only FirstStrike and Summon present,
        // FirstStrike is taken and both loops stop.
        foreach(Type _t in glyphList) {
            foreach(ItemSpawnEvent _is in glyphItemList) {
                if(_is.item.GetType() == _t) {
                    _return = _is;
                    // The spawn event's own item is handed to the player, and the event is taken
                    // out of the builder's list.
                    EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _is.item));
                    _builder.ItemList.Remove(_is);
                    break;
                }
            }
            if(_return != null) {
                break;
            }
        }
        if(_return == null) {
            // Range excludes its upper bound for integers, so the index always falls within the
            // candidate list.
            _return = glyphItemList[UnityEngine.Random.Range(0, glyphItemList.Count)];
            EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _return.item));
            _builder.ItemList.Remove(_return);
        }
    }
}

public class GlyphMagnet_Defend : OccupiedSlot {
    public GlyphMagnet_Defend() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetMinus");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetMinus");
        cost = 20;
    }

    public override int GetSpriteNumber() {
        return 1039;
    }
}

public class GlyphMagnet_Extra : OccupiedSlot {
    public GlyphMagnet_Extra() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetExtra");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetExtra");
        cost = 20;
    }

    public override int GetSpriteNumber() {
        return 1030;
    }
}

public class GlyphMagnet_Fireball : GlyphMagnet_Base {

    public GlyphMagnet_Fireball() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_MagnetFireball");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_MagnetFireball");
        cost = 25;

        glyphList.Add(typeof(FireballGlyph));
    }

    public override int GetSpriteNumber() {
        return 1034;
    }
}

public class PickupSwap_AttackForMana : OccupiedSlot {
    public PickupSwap_AttackForMana() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_AttackForMana");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_AttackForMana");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 3079;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        // Two ManaSpawnEvent entries go in the first list and the second list stays empty; the
        // queued event receives both lists together with the builder.
        var _pre = new List<Type>();
        var _post = new List<Type>();
        _pre.Add(typeof(ManaSpawnEvent));
        _pre.Add(typeof(ManaSpawnEvent));
        EventManager.AddEvent(new PickupSwapGenEvent(_builder, _pre, _post));
    }
}

public class PickupSwap_AttackForMana_alt : OccupiedSlot {
    public PickupSwap_AttackForMana_alt() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_AttackCharge");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_AttackCharge");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 3080;
    }

    /// <summary>
    /// The _alt variants act after placement by registering a handler instead of changing the
    /// pickup lists at generation.
    /// </summary>
    public override void PostPlacementEffect(DungeonBuilderBase _builder) {
        EventManager.AddHandler(new ChargeAttackPickupHandler());
    }
}

public class PickupSwap_HealthForAttack : OccupiedSlot {
    public PickupSwap_HealthForAttack() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_HealthForAttack");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_HealthForAttack");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 3080;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        var _pre = new List<Type>();
        var _post = new List<Type>();
        // This follows the same pattern as AttackForMana, using AttackSpawnEvent entries.
        _pre.Add(typeof(AttackSpawnEvent));
        _pre.Add(typeof(AttackSpawnEvent));
        EventManager.AddEvent(new PickupSwapGenEvent(_builder, _pre, _post));
    }
}

public class PickupSwap_HealthForAttack_alt : OccupiedSlot {
    public PickupSwap_HealthForAttack_alt() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_HealthCharge");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_HealthCharge");
        cost = 10;
    }
    public override int GetSpriteNumber() {
        return 3081;
    }
    public override void PostPlacementEffect(DungeonBuilderBase _builder) {
        EventManager.AddHandler(new ChargeHealthPickupHandler());
    }
}

public class PickupSwap_ManaForHealth : OccupiedSlot {
    public PickupSwap_ManaForHealth() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_ManaForHealth");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_ManaForHealth");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 3081;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        var _pre = new List<Type>();
        var _post = new List<Type>();
        // This follows the same pattern, using two HealthSpawnEvent entries.
        _pre.Add(typeof(HealthSpawnEvent));
        _pre.Add(typeof(HealthSpawnEvent));
        EventManager.AddEvent(new PickupSwapGenEvent(_builder, _pre, _post));
    }
}

public class PickupSwap_ManaForHealth_alt : OccupiedSlot {
    public PickupSwap_ManaForHealth_alt() : base() {
        listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_ManaCharge");
        toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_ManaCharge");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 3079;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder) {
        EventManager.AddHandler(new ChargeManaPickupHandler());
    }
}
