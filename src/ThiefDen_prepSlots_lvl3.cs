/*
 * Two Thief Den prep slots that change dungeon generation. Smugglers (cost 10) adds a
 * SmugglerNetwork as a child dungeon of the builder. x_ThiefDen_Chests (cost 5) takes every gold
 * pickup out of the builder's item list and adds five chest spawns in its place.
 */
using System.Collections.Generic;

public class ThiefDen_Smugglers : OccupiedSlot {
    public ThiefDen_Smugglers() : base() {
        listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Smugglers");
        toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Smugglers");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 3084;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _builder) {
        DungeonBuilderBase _d = new SmugglerNetwork();
        _builder.ChildDungeons.Add(_d);
    }
}

public class x_ThiefDen_Chests : OccupiedSlot {
    public x_ThiefDen_Chests() : base() {
        listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Chests");
        toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Chests");
        cost = 5;
    }

    public override int GetSpriteNumber() {
        return 3076;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        var goldList = new List<GoldSpawnEvent>();
        // Only events whose exact type is GoldSpawnEvent are collected; subclasses are left in the
        // list.
        foreach(SpawnPickupEventBase _s in _builder.ItemList) {
            if(_s.GetType() == typeof(GoldSpawnEvent)) {
                GoldSpawnEvent _g = (GoldSpawnEvent)_s;
                goldList.Add(_g);
            }
        }
        // The gold spawns are removed in a second pass, so the item list is not changed while it
        // is being enumerated.
        foreach(SpawnPickupEventBase _s in goldList) {
            _builder.ItemList.Remove(_s);
        }
        for(int i = 0; i < 5; i++) {
            // Range with integers excludes its upper bound, so chest i gets i*3 plus 0 to 2 as its
            // third argument: chest 0 gets 0 to 2 and chest 4 gets 12 to 14. The five values
            // therefore fall in separate bands.
            _builder.ItemList.Add(new ChestSpawnEvent(_builder.MyGrid, new GridPos(), i * 3 + UnityEngine.Random.Range(0, 3)));
        }
    }
}
