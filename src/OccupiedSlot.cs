/// <summary>
/// During the Preparation state, Activate queues removal of the building's current prep and, unless
/// this slot was that prep, queues selecting it and closing the panel, so a second click deselects
/// it.
/// </summary>
public class OccupiedSlot : BuildingSlot {
    public OccupiedSlot() : base() {
    }

    public override void Activate(BuildingBase _building, InfoPanelBase _panel) {
        if(KingdomManager.kingdom.CurrentState == KingdomState.Preparation) {
            EventManager.AddEvent(new RemovePrepEvent(_building.CurrentPrep));
            if(_building.CurrentPrep != this) {
                EventManager.AddEvent(new AddPrepEvent(this, _building));
                EventManager.AddEvent(new UIClosePanelEvent(_panel));
            }
        }
    }

    public virtual void Trigger() {
    }
}
