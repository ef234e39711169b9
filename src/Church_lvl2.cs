/*
 * Second church tier: the constructor places a labelled button on the kingdom panel whose click
 * opens the church panel, and fills the class, enemy, boss and series lists. Upgrading runs the
 * base upgrade and then spawns Church_lvl3, whose lists hold the Paladin class and Conjunction
 * slot offered here as upgrade slots. Slot setup empties the shared upgrade slots and offers eight
 * god choices. The state overlay redraws the single prep toggle created by
 * SetupPrepOverlayButtons, so that method must run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Church_lvl2 : BuildingBase
{
	public Church_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 2000;
		this.name = "Church02";
		string path = "textures/Buildings/AdventurersGuild_lvl2";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Church_Name02"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(12f, 14f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("Church_ToolTip02");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		// Priest and Monk are classes now; Paladin is only possible here and comes through the
		// upgrade slot below.
		this.classTypes.Add(typeof(ClassPriest));
		this.classTypes.Add(typeof(ClassMonk));
		this.possibleClassTypes.Add(typeof(ClassPriest));
		this.possibleClassTypes.Add(typeof(ClassMonk));
		this.possibleClassTypes.Add(typeof(ClassPaladin));
		this.upgradeSlots.Add(new ClassSlot_Base(typeof(ClassPaladin)));
		this.upgradeSlots.Add(new Church_Conjunction());
		this.enemyTypes.Add(typeof(Serpent));
		this.bossTypes.Add(typeof(SerpentBoss));
		this.bossTypes.Add(typeof(MeatManBoss));
		this.seriesBuildings.Add(typeof(Church_lvl0));
		this.seriesBuildings.Add(typeof(Church_lvl1));
		this.seriesBuildings.Add(typeof(Church_lvl3));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = ChurchPanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		// The base upgrade runs first, then the next tier is spawned through the event queue.
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Church_lvl3)));
	}

	protected override void SetupSlots()
	{
		// The upgrade slots held by the shared InfoCarrier are cleared before the eight god-choice
		// slots are added.
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
		this.slots.Add(new Church_ChooseGod_Binlor());
		this.slots.Add(new Church_ChooseGod_Dracul());
		this.slots.Add(new Church_ChooseGod_Earthmother());
		this.slots.Add(new Church_ChooseGod_GlowingGuardian());
		this.slots.Add(new Church_ChooseGod_Jehora());
		this.slots.Add(new Church_ChooseGod_Mystera());
		this.slots.Add(new Church_ChooseGod_Taurog());
		this.slots.Add(new Church_ChooseGod_TikkiTooki());
		// Each call to SetupSlots queues the Purist accolade as available again.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}

	public override void SetupPrepOverlayButtons()
	{
		this.prepButtons = new List<PrepOverlayToggleButton>();
		PrepOverlayToggleButton prepOverlayToggleButton = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
		this.buildingButton.AddChild(prepOverlayToggleButton);
		// Centres the toggle inside the button by halving the size difference on each axis; a
		// button 7 wide with a toggle 1 wide gives x = 3.
		prepOverlayToggleButton.transform.localPosition = new Vector3(this.buildingButton.Width / 2f - prepOverlayToggleButton.Width / 2f, this.buildingButton.Height / 2f - prepOverlayToggleButton.Height / 2f, 2f);
		prepOverlayToggleButton.Visible = false;
		this.prepButtons.Add(prepOverlayToggleButton);
		prepOverlayToggleButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		base.SetStateOverlay(kingdomStates);
		// Indexes prepButtons[0], so SetupPrepOverlayButtons must have run; the old icon is
		// destroyed before a new one takes its place.
		if (this.prepButtons[0].OverlayIcon != null)
		{
			this.prepButtons[0].OverlayIcon.Destroy();
		}
		// With a prep chosen, that prep's own sprite number is shown and the toggle is marked on.
		if (this.currentPrep != null)
		{
			this.prepButtons[0].OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.currentPrep.GetSpriteNumber(), 1f, 1f);
			this.prepButtons[0].ToggledOn = true;
			this.prepButtons[0].MouseOut();
		}
		else
		{
			// With no prep, a fixed default sprite number is used and the toggle state is left as
			// it was.
			this.prepButtons[0].OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16402, 1f, 1f);
		}
	}
}
