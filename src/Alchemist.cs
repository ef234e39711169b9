using UnityEngine;

/// <summary>
/// Base Alchemist level. Its two seal upgrade slots are the ones that lvl1 later lists in
/// slotTypes.
/// </summary>
public class Alchemist : BuildingBase{

	// Constructor
	public Alchemist() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = true;
		// lvl1 charges the same 1200 to move on to lvl2.
		upgradeCost = 1200;
		
		name = "Alchemist00";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Alchemist_Name00"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(1f,4f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Alchemist_ToolTip00");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});

		// Add some upgrade slots (seals)
		upgradeSlots.Add(new Alchemist_CompressionSeal());
		upgradeSlots.Add(new Alchemist_TransmutationSeal());

		seriesBuildings.Add(typeof(Alchemist_lvl1));
		seriesBuildings.Add(typeof(Alchemist_lvl2));
		
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	
	/// <summary>
	/// Upgrading queues the spawn of Alchemist_lvl1.
	/// </summary>
	public override void Upgrade(){
		base.Upgrade();
		
		// Spawn lvl1 since this is built
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Alchemist_lvl1)));

	}
}
