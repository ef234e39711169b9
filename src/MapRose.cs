/*
 * Wide green map button at the bottom-left of the kingdom panel; a click queues a show-map event
 * and then a state change to Map. Constructing it also queues a show-kingdom event and moves the
 * main map panel's return-to-kingdom button to a fixed spot.
 */
using UnityEngine;

public class MapRose : BuildingBase
{
	public MapRose() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "MapRose";
		string path = "textures/Panels/Kingdom/mapButton_Normal";
		this.buildingButton = TextButton.CreateNew(14f, 1f, TextManager.getTextManager().GetText("MapRose_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 1f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("MapRose_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMapEvent), new object[0]);
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), new object[]
		{
			KingdomState.Map
		});
		this.buildingButton.Color = Color.green;
		EventManager.AddEvent(new UIShowKingdomEvent());
		KingdomManager.interfaceManager.MainMapPanel.goToKingdomButton.transform.localPosition = new Vector3(10f, 8.8f, -0.1f);
	}
}
