/*
 * Final church tier, which cannot be upgraded: the constructor places its button at the same spot
 * as tier two, and a click opens the church panel. It makes Paladin a regular class, adds a heal
 * glyph, a second enemy and a third boss type, and lists the three earlier tiers as its series.
 * Slot setup empties the shared upgrade slots and lists the god choices with the Conjunction slot
 * among them. The state overlay redraws the single prep toggle from SetupPrepOverlayButtons, so
 * that method must run before SetStateOverlay.
 */
using System.Collections.Generic;
using UnityEngine;

public class Church_lvl3 : BuildingBase
{
	public Church_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "Church03";
		string path = "textures/Buildings/AdventurersGuild_lvl2";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Church_Name03"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(12f, 14f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("Church_ToolTip03");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.classTypes.Add(typeof(ClassPriest));
		this.classTypes.Add(typeof(ClassMonk));
		// Paladin, an upgrade slot at tier two, is a standing class here.
		this.classTypes.Add(typeof(ClassPaladin));
		this.possibleClassTypes.Add(typeof(ClassPriest));
		this.possibleClassTypes.Add(typeof(ClassMonk));
		this.possibleClassTypes.Add(typeof(ClassPaladin));
		this.glyphTypes.Add(typeof(HealGlyph));
		this.enemyTypes.Add(typeof(Serpent));
		this.enemyTypes.Add(typeof(DragonSpawn));
		this.bossTypes.Add(typeof(MeatManBoss));
		this.bossTypes.Add(typeof(SerpentBoss));
		this.bossTypes.Add(typeof(DragonSpawnBoss));
		this.seriesBuildings.Add(typeof(Church_lvl0));
		this.seriesBuildings.Add(typeof(Church_lvl1));
		this.seriesBuildings.Add(typeof(Church_lvl2));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = ChurchPanel.CreateNew(this);
	}

	protected override void SetupSlots()
	{
		// Shared upgrade slots are emptied before nine slots are added; unlike tier two,
		// Conjunction is an ordinary fifth slot and no accolade event is queued.
		InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
		this.slots.Add(new Church_ChooseGod_Binlor());
		this.slots.Add(new Church_ChooseGod_Dracul());
		this.slots.Add(new Church_ChooseGod_Earthmother());
		this.slots.Add(new Church_ChooseGod_GlowingGuardian());
		this.slots.Add(new Church_Conjunction());
		this.slots.Add(new Church_ChooseGod_Jehora());
		this.slots.Add(new Church_ChooseGod_Mystera());
		this.slots.Add(new Church_ChooseGod_Taurog());
		this.slots.Add(new Church_ChooseGod_TikkiTooki());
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
		// destroyed before a new one replaces it.
		if (this.prepButtons[0].OverlayIcon != null)
		{
			this.prepButtons[0].OverlayIcon.Destroy();
		}
		// With a prep chosen, its own sprite number is shown and the toggle is marked on;
		// otherwise a fixed default sprite number is used.
		if (this.currentPrep != null)
		{
			this.prepButtons[0].OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.currentPrep.GetSpriteNumber(), 1f, 1f);
			this.prepButtons[0].ToggledOn = true;
			this.prepButtons[0].MouseOut();
		}
		else
		{
			this.prepButtons[0].OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16402, 1f, 1f);
		}
	}
}
