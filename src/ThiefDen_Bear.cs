/// <summary>
/// A prep slot costing 15 that queues its TeddyBearItem for the player's inventory at pickup
/// generation. Its list text, tooltip and sprite all come from that item.
/// </summary>
public class ThiefDen_Bear : OccupiedSlot {
    public ThiefDen_Bear() : base() {
        item = new TeddyBearItem();
        listText = item.Name;
        cost = 15;
    }

    public override string ToolTip {
        get {
            if(item != null) {
                return item.Description;
            }
            return string.Empty;
        }
    }

    public override int GetSpriteNumber() {
        return item.SpriteNumber;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder) {
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
    }
}
