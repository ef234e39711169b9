/*
 * Church buildings as BuildingBase subclasses, each setting up its button, offered classes and
 * slot lists in its constructor. Church_lvl0 and Church_lvl1 form an upgrade chain: each Upgrade
 * runs the base demolish-and-carry-slots step, then queues the spawn of the next level.
 * Church_Demo offers Priest and Monk directly and also fills the glyph, enemy and boss lists used
 * for dungeon unlocking.
 */
using UnityEngine;

public class Church_Demo : BuildingBase
{
	public Church_Demo() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "Church03";
		string spritePath = "textures/Buildings/AdventurersGuild_lvl2";
		this.buildingButton = TextButton.CreateNew (7, 1, TextManager.getTextManager().GetText("Church_Name03"));
		this.parentPanel.AddChild (buildingButton);
		this.buildingButton.transform.localPosition = new Vector3 (1.0f, 14.0f, -1.0f);
		buildingButton.ToolTip = TextManager.getTextManager ().GetText("Church_ToolTip03");
		this.buildingButton.AddEvent (MouseEventType.mouseClick, typeof (UIShowBuildingPanelEvent), this);

		// These types become class choice buttons and codex entries during SetupBuilding.
		this.classTypes.Add (typeof(ClassPriest));
		this.classTypes.Add (typeof(ClassMonk));

		this.possibleClassTypes.Add (typeof(ClassPriest));
		this.possibleClassTypes.Add (typeof(ClassMonk));

		this.glyphTypes.Add (typeof(HealGlyph));
		this.enemyTypes.Add (typeof(Serpent));
		this.enemyTypes.Add (typeof(DragonSpawn));
		this.bossTypes.Add (typeof(SerpentBoss));
		this.bossTypes.Add (typeof(DragonSpawnBoss));
	}

	protected override void CreateBuildingPanel()
	{
		buildingPanel = BuildingBasePanel.CreateNew (this);
	}

	/// <summary>
	/// Runs the base step first so carried-over slots are queued for loading, then adds the scout
	/// slot to this building's own list.
	/// </summary>
	protected override void SetupSlots()
	{
		base.SetupSlots ();
		this.slots.Add (new Church_ScoutPlayer());
	}
}

public class Church_lvl0 : BuildingBase
{
	public Church_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 150;
		this.name = "Church00";
		string spritePath = "textures/Dirt";
		this.buildingButton = TextButton.CreateNew (7, 1, TextManager.getTextManager().GetText("Church_Name00"));
		this.parentPanel.AddChild (buildingButton);
		this.buildingButton.transform.localPosition = new Vector3 (12.0f, 14.0f, -1.0f);
		buildingButton.ToolTip = TextManager.getTextManager ().GetText("Church_ToolTip00");
		this.buildingButton.AddEvent (MouseEventType.mouseClick, typeof (UIShowBuildingPanelEvent), this);

		this.possibleClassTypes.Add (typeof(ClassPriest));
		this.possibleClassTypes.Add (typeof(ClassMonk));
		this.possibleClassTypes.Add (typeof(ClassPaladin));

		// Listed as an upgrade slot for Priest; level 1's classTypes then offer Priest.
		this.upgradeSlots.Add(new ClassSlot_Base(typeof(ClassPriest)));

		this.seriesBuildings.Add (typeof(Church_lvl1));
		this.seriesBuildings.Add (typeof(Church_lvl2));
		this.seriesBuildings.Add (typeof(Church_lvl3));
	}
		
	protected override void CreateBuildingPanel()
	{
		buildingPanel = BuildingBasePanel.CreateNew (this);
	}

	/// <summary>
	/// The demolish event from base.Upgrade is queued before the spawn of level 1. The slots handed
	/// to InfoCarrier are then queued for loading by level 1's SetupSlots.
	/// </summary>
	public override void Upgrade()
	{
		base.Upgrade ();
		EventManager.AddEvent (new BuildingSpawnEvent(typeof(Church_lvl1)));
	}
}

public class Church_lvl1 : BuildingBase
{
	public Church_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 1000;
		this.name = "Church01";
		string spritePath = "textures/Buildings/AdventurersGuild_lvl1";
		this.buildingButton = TextButton.CreateNew (7, 1, TextManager.getTextManager().GetText("Church_Name01"));
		this.parentPanel.AddChild (buildingButton);
		this.buildingButton.transform.localPosition = new Vector3 (12.0f, 14.0f, -1.0f);
		buildingButton.ToolTip = TextManager.getTextManager ().GetText("Church_ToolTip01");
		this.buildingButton.AddEvent (MouseEventType.mouseClick, typeof (UIShowBuildingPanelEvent), this);

		this.classTypes.Add (typeof(ClassPriest));

		this.possibleClassTypes.Add (typeof(ClassPriest));
		this.possibleClassTypes.Add (typeof(ClassMonk));
		this.possibleClassTypes.Add (typeof(ClassPaladin));

		this.upgradeSlots.Add(new ClassSlot_Base(typeof(ClassMonk)));
		this.upgradeSlots.Add (new Church_ChooseGod ());

		// Lists every other level of the series, matching the set level 0 lists.
		this.seriesBuildings.Add (typeof(Church_lvl0));
		this.seriesBuildings.Add (typeof(Church_lvl2));
		this.seriesBuildings.Add (typeof(Church_lvl3));
	}

	protected override void CreateBuildingPanel()
	{
		buildingPanel = BuildingBasePanel.CreateNew (this);
	}

	/// <summary>
	/// Queues level 2's spawn after the base demolish step.
	/// </summary>
	public override void Upgrade()
	{
		base.Upgrade ();
		EventManager.AddEvent (new BuildingSpawnEvent(typeof(Church_lvl2)));
	}
}
