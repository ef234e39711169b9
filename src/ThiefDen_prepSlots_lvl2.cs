/// <summary>
/// Three Thief Den prep slots with fixed text, costs and sprites that act at pickup generation.
/// BossBet (cost 5) registers a BossBetHandler, Insurance_OLD (cost 10) queues a
/// ConfirmInsuranceEvent, and Market (cost 15) registers a BlackMarketHandler.
/// </summary>
public class ThiefDen_BossBet : OccupiedSlot {
    public ThiefDen_BossBet() : base() {
        listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_BossBet");
        toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_BossBet");
        cost = 5;
    }

    public override int GetSpriteNumber() {
        return 5120;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        // This registers a handler object rather than queuing a single event, as Insurance_OLD
        // does below.
        EventManager.AddHandler(new BossBetHandler());
    }
}

public class ThiefDen_Insurance_OLD : OccupiedSlot {
    public ThiefDen_Insurance_OLD() : base() {
        listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Insurance");
        toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Insurance");
        cost = 10;
    }

    public override int GetSpriteNumber() {
        return 1033;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        EventManager.AddEvent(new ConfirmInsuranceEvent());
    }
}

public class ThiefDen_Market : OccupiedSlot {
    public ThiefDen_Market() : base() {
        listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Market");
        toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Market");
        cost = 15;
    }

    public override int GetSpriteNumber() {
        return 3072;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        EventManager.AddHandler(new BlackMarketHandler());
    }
}
