/// <summary>
/// Freeable placeholder slot with the empty-slot name. Its Activate posts a ClickSlotEvent only
/// while the kingdom is in the Preparation state and otherwise does nothing.
/// </summary>
public class EmptySlot : OccupiedSlot
{
	public EmptySlot()
	{
		this.listText = TextManager.getTextManager().GetText("Building_PrepName_Empty");
		this.freeable = true;
	}

	public override void Activate(BuildingBase _building, InfoPanelBase _panel)
	{
		if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
		{
			EventManager.AddEvent(new ClickSlotEvent(this, _building, _panel));
		}
	}
}
