/*
 * First level of the Bazaar. It builds its button on the kingdom panel and lists the other three
 * Bazaar levels as its series. It fills the shop pool with tier 0 items and a shop count of 3. On
 * upgrade it clears the shop items and queues a spawn event for Bazaar_lvl1.
 */
using System.Collections.Generic;

public class Bazaar_lvl0 : BuildingBase
{
	public Bazaar_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
		upgradeCost = 200;
		name = "Bazaar00";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Bazaar_Name00"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 5.5f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bazaar_ToolTip00");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl2));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
	}

	protected override void CreateBuildingPanel()
	{
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		// Of the Bazaar levels, only this Upgrade clears ShopItems before the spawn event for the
		// next level is queued.
		KingdomManager.kingdom.ShopItems.Clear();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl1)));
	}

	public override void AddShopPool()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 3;
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier0);
		
		base.AddShopPool();
	}
}
