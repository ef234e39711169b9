/*
 * Holds one kingdom building's data and builds the toggle buttons laid over its map button for
 * race, class and preparation choices. SetupBuilding registers the building with the kingdom and
 * runs the setup steps in a fixed order. After that, SetStateOverlay runs on each kingdom state:
 * it untoggles and disables every overlay button, then turns back on only the set that fits the
 * state, reading current choices and quest limits from the shared InfoCarrier. Subclasses create
 * buildingButton and fill the type lists in their constructors, before SetupBuilding runs.
 * Upgrading passes this building's slots through InfoCarrier to the next building's SetupSlots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuildingBase
{
	// used in setting things up
	protected int level;
	/// <summary>
	/// Created by each subclass. Every overlay button and the loot indicator become its children
	/// and are laid out from its Width and Height, so it must exist before SetupBuilding.
	/// </summary>
	protected ButtonBase buildingButton;
	protected List<Type> classTypes;
	protected List<Type> raceTypes;
	protected List<Type> possibleClassTypes;
	/// <summary>
	/// Maps a race type to a class type. Each entry becomes a single button that picks both the
	/// race and the class.
	/// </summary>
	protected Dictionary<Type, Type> raceClassTypes;

	/// <summary>
	/// Null until the first SetupRaceClassOverlayButtons. classButtons also holds the
	/// race-and-class pair buttons.
	/// </summary>
	protected List<PrepOverlayToggleButton> classButtons, raceButtons;

	protected List<PrepOverlayToggleButton> prepButtons;
	/// <summary>
	/// A group of its own that is rebuilt with the prep buttons. Race and class buttons instead
	/// join the kingdom's shared groups.
	/// </summary>
	protected ToggleButtonGroup prepButtonsGroup;

	protected InfoPanelBase buildingPanel, purchasePanel;
	/// <summary>
	/// Item-type flags this building deals in. None keeps the loot indicator hidden.
	/// </summary>
	protected InventoryItemType salesInteractionTypes;

	// used to save things outside the setup methods
	protected List<Type> slotTypes;
	protected List<BuildingSlot> slots, upgradeSlots;
	/// <summary>
	/// Matched against prep buttons by runtime type. Only for LockerSlot is the item type also
	/// compared.
	/// </summary>
	protected BuildingSlot currentPrep;

	// used in upgrade stuff
	protected int upgradeCost;
	protected InfoPanelBase parentPanel;
	protected string name;
	protected bool canUpgrade;

	/// <summary>
	/// Set by Demolish. While it is true, SetStateOverlay returns at once and touches no destroyed
	/// buttons.
	/// </summary>
	protected bool demolished;

	// used for dungeon building unlocking
	protected List<Type> enemyTypes, bossTypes, shopItemTypes, glyphTypes;

	// used for buildings to remove
	protected List<Type> seriesBuildings;

	/// <summary>
	/// Created in SetupNotifications. The Building case of SetStateOverlay uses it, so that step
	/// must run first.
	/// </summary>
	protected SpriteBase lootIndicator;

	/// <summary>
	/// Creates the lists that subclass constructors add to. The button lists stay null until their
	/// setup methods run, and the null checks elsewhere rely on that.
	/// </summary>
	public BuildingBase(InfoPanelBase _parentPanel)
	{
		this.parentPanel = _parentPanel;

		classTypes = new List<Type> ();
		possibleClassTypes = new List<Type> ();
		raceTypes = new List<Type> ();
		raceClassTypes = new Dictionary<Type, Type>();
		salesInteractionTypes = InventoryItemType.None;

		enemyTypes = new List<Type> ();
		bossTypes = new List<Type> ();
		glyphTypes = new List<Type>();

		slots = new List<BuildingSlot> ();
		upgradeSlots = new List<BuildingSlot> ();
		slotTypes = new List<Type> ();
		seriesBuildings = new List<Type> ();

		demolished = false;
	}

	public string Name { get { return name; } }
	public int Level { get { return level; } }
	public int UpgradeCost { get { return upgradeCost; } set { upgradeCost = value; } }
	public List<BuildingSlot> Slots { get { return slots; } }
	public List<BuildingSlot> UpgradeSlots { get { return upgradeSlots; } }
	public bool CanUpgrade { get { return canUpgrade; } set { canUpgrade = value; } }
	public List<Type> ClassTypes { get { return classTypes; } }
	public List<Type> RaceTypes { get { return raceTypes; } }
	public Dictionary<Type, Type> RaceClassTypes { get { return raceClassTypes; } }
	public List<Type> PossibleClassTypes { get { return possibleClassTypes; } }
	public List<Type> SlotTypes { get { return slotTypes; } }
	public BuildingSlot CurrentPrep { get { return currentPrep; } set { currentPrep = value; } }
	public List<Type> EnemyTypes { get { return enemyTypes; } set { enemyTypes = value; } }
	public List<Type> BossTypes { get { return bossTypes; } set { bossTypes = value; } }
	public List<Type> GlyphTypes { get { return glyphTypes; } set { glyphTypes = value; } }
	public InventoryItemType SalesItemTypes { get { return salesInteractionTypes; } }
	public InfoPanelBase PurchasePanel { get { return purchasePanel; } set { purchasePanel = value; } }
	public List<Type> SeriesBuildings { get { return seriesBuildings; } }
	public ToggleButtonGroup PrepButtonsGroup { get { return prepButtonsGroup; } }

	// SETUP METHODS
	public void SetupBuilding()
	{
		// Registers the building first. Slots are then loaded before prep buttons, which are built
		// from them, and the loot indicator is created before SetStateOverlay, whose Building case
		// uses it.
		KingdomManager.kingdom.Buildings.Add (this);
		SetupSlots ();
		SetupRaceClassOverlayButtons ();
		SetupPrepOverlayButtons ();
		SetupNotifications ();
		SetStateOverlay (KingdomManager.kingdom.CurrentState);
		SetupCodexEntries();
	}

	/// <summary>
	/// Can run more than once: old buttons are first detached, removed from the kingdom groups and
	/// destroyed. Class buttons are removed from both groups because pair buttons were added to
	/// both.
	/// </summary>
	protected virtual void SetupRaceClassOverlayButtons()
	{
		if(classButtons != null)
		{
			foreach (PrepOverlayToggleButton button in this.classButtons)
			{
				buildingButton.RemoveChild (button);
				KingdomManager.kingdom.ClassGroup.RemoveButton (button);
				KingdomManager.kingdom.RaceGroup.RemoveButton (button);
				button.Destroy ();
			}
		}

		if(raceButtons != null)
		{
			foreach (PrepOverlayToggleButton button in this.raceButtons)
			{
				buildingButton.RemoveChild (button);
				KingdomManager.kingdom.RaceGroup.RemoveButton (button);
				button.Destroy ();
			}
		}

		classButtons = new List<PrepOverlayToggleButton> ();
		raceButtons = new List<PrepOverlayToggleButton> ();

		int maxPerRow = 3;

		int width = Mathf.Min(raceTypes.Count, maxPerRow);
		int height = Mathf.CeilToInt ((float)raceTypes.Count / (float)maxPerRow);
		float d1 = buildingButton.Width / width;
		float d2 = d1 / 2;
		float d3 = buildingButton.Height / height;
		float d4 = d3 / 2;

		int currSlot = 0, currLine = 0;
		foreach (Type raceType in raceTypes)
		{
			// The race is built through its public parameterless constructor only to read its
			// description, sprite, name and type.
			PlayerRace race = (PlayerRace)raceType.GetConstructor(Type.EmptyTypes).Invoke(null);
			PrepOverlayToggleButton tempButton = PrepOverlayToggleButton.CreateNew(PrepType.Race);
			tempButton.ToolTip = race.Description;
			tempButton.raceClassType = race.GetType();
			tempButton.OverlayIcon = SpriteLoader.GetSpriteLoader ().GetSpriteFromNumber (race.SpriteNum, 1.0f, 1.0f);
			buildingButton.AddChild (tempButton);
			// Depth 2.0 is the value SetStateOverlay uses for hidden buttons; it moves shown ones
			// to -0.2.
			tempButton.transform.localPosition = new Vector3 (d2 + currSlot * d1 - tempButton.Width / 2, d4 + currLine * d3 - tempButton.Height / 2, 2.0f);
			tempButton.Visible = false;
			raceButtons.Add (tempButton);
			KingdomManager.kingdom.RaceGroup.AddButton (tempButton);
			if(raceType == InfoCarrier.GetInfoCarrier().RaceChoice)
				tempButton.ToggledOn = true;

			// On the same click, the restriction check is registered before the choice event.
			tempButton.AddEvent (MouseEventType.mouseClick, typeof (CheckRaceClassRestrictionEvent));
			tempButton.AddEvent (MouseEventType.mouseClick, typeof (RaceChoiceEvent), raceType, race.Name);
			currSlot++;
			if (currSlot >= maxPerRow) { currSlot = 0; currLine++; }
		}

		width = Mathf.Min (classTypes.Count, maxPerRow);
		height = 1;
		d1 = buildingButton.Width / width;
		d2 = d1 / 2;
		d3 = buildingButton.Height / height;
		d4 = d3 / 2;

		currSlot = 0; currLine = 0;
		foreach (Type classType in classTypes)
		{
			PlayerClass playerClass = (PlayerClass)classType.GetConstructor (Type.EmptyTypes).Invoke (null);
			PrepOverlayToggleButton tempButton = PrepOverlayToggleButton.CreateNew (PrepType.Class);
			tempButton.raceClassType = playerClass.GetType ();
			buildingButton.AddChild (tempButton);
			tempButton.transform.localPosition = new Vector3 (d2 + currSlot * d1 - tempButton.Width / 2, d4 + currLine * d3 - tempButton.Height / 2, 2.0f);
			tempButton.Visible = false;
			tempButton.ToolTip = "!#a#!" + playerClass.Name + "\n\n!#w#!" + playerClass.Description;
			classButtons.Add (tempButton);
			KingdomManager.kingdom.ClassGroup.AddButton (tempButton);
			if(classType == InfoCarrier.GetInfoCarrier().ClassChoice)
				tempButton.ToggledOn = true;

			tempButton.AddEvent (MouseEventType.mouseClick, typeof (CheckRaceClassRestrictionEvent));
			tempButton.AddEvent (MouseEventType.mouseClick, typeof (ClassChoiceEvent), classType, playerClass.Name);
			currSlot++;
			if (currSlot >= maxPerRow) { currSlot = 0; currLine++; }
		}

		// Each pair button sets both class and race when clicked and is registered in the
		// kingdom's class group and race group. It carries the class's tooltip, but it is toggled
		// by matching the chosen race.
		width = Mathf.Min(raceClassTypes.Keys.Count, maxPerRow);
		height = 1;
		d1 = buildingButton.Width / width;
		d2 = d1 / 2;
		d3 = buildingButton.Height / height;
		d4 = d3 / 2;

		currSlot = 0; currLine = 0;
		foreach (Type raceType in raceClassTypes.Keys)
		{
			PlayerClass playerClass = (PlayerClass)raceClassTypes [raceType].GetConstructor (Type.EmptyTypes).Invoke (null);
			PrepOverlayToggleButton tempButton = PrepOverlayToggleButton.CreateNew (PrepType.Class);
			tempButton.raceClassType = playerClass.GetType ();
			buildingButton.AddChild (tempButton);
			tempButton.transform.localPosition = new Vector3 (d2 + currSlot * d1 - tempButton.Width / 2, d4 + currLine * d3 - tempButton.Height / 2, 2.0f);
			tempButton.Visible = false;
			tempButton.ToolTip = "!#a#!" + playerClass.Name + "\n\n!#w#!" + playerClass.Description;
			classButtons.Add (tempButton);
			KingdomManager.kingdom.ClassGroup.AddButton (tempButton);
			KingdomManager.kingdom.RaceGroup.AddButton (tempButton);
			if(raceType == InfoCarrier.GetInfoCarrier().RaceChoice)
				tempButton.ToggledOn = true;

			tempButton.AddEvent (MouseEventType.mouseClick, typeof (ClassChoiceEvent), raceClassTypes[raceType], playerClass.Name);
			tempButton.AddEvent (MouseEventType.mouseClick, typeof (RaceChoiceEvent), raceType, string.Empty);
			currSlot++;
			if (currSlot >= maxPerRow) { currSlot = 0; currLine++; }
		}
	}

	/// <summary>
	/// Rebuilds the prep buttons in two passes over slots that use the same filter. A slot whose
	/// exact type is EmptySlot or BuildingSlot is skipped, and so is a LockerSlot without an item.
	/// Example: an EmptySlot, an empty LockerSlot, a filled LockerSlot and a Church_ScoutPlayer
	/// give numSlots 2.
	/// </summary>
	public virtual void SetupPrepOverlayButtons()
	{
		if(prepButtons != null)
		{
			foreach (PrepOverlayToggleButton button in this.prepButtons)
			{
				buildingButton.RemoveChild (button);
				prepButtonsGroup.RemoveButton (button);
				button.Destroy ();
			}
		}

		this.prepButtons = new List<PrepOverlayToggleButton> ();
		this.prepButtonsGroup = new ToggleButtonGroup();

		int numSlots = 0;
		foreach (BuildingSlot slot in this.slots)
		{
			if (slot.GetType () != typeof (EmptySlot) && slot.GetType () != typeof (BuildingSlot))
			{
				numSlots++;
				if(slot.GetType() == typeof(LockerSlot) && slot.Item == null)
					numSlots--;
			}
		}

		// Up to six buttons per row, and each cell takes the building button's full height.
		int maxPerRow = 6;

		int width = Mathf.Min(numSlots, maxPerRow);
		int height = Mathf.CeilToInt((float)numSlots / (float)maxPerRow);
		height = 1;
		float d1 = buildingButton.Width / width;
		float d2 = d1 / 2;
		float d3 = buildingButton.Height / height;
		float d4 = d3 / 2;

		int currSlot = 0, currLine = 0;
		foreach (BuildingSlot slot in this.slots)
		{
			bool include = false;
			if (slot.GetType () != typeof (EmptySlot) && slot.GetType () != typeof (BuildingSlot))
			{
				include = true;
				if(slot.GetType() == typeof(LockerSlot) && slot.Item == null)
					include = false;
			}

			if (include)
			{
				PrepOverlayToggleButton tempButton = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
				buildingButton.AddChild (tempButton);
				tempButton.transform.localPosition = new Vector3 (d2 + currSlot * d1 - tempButton.Width / 2, d4 + currLine * d3 - tempButton.Height / 2, 2.0f);
				tempButton.Visible = false;
				// The slot and item types are stored so SetStateOverlay can apply quest limits and
				// mark the current prep.
				tempButton.slotType = slot.GetType ();
				if(slot.Item != null)
					tempButton.itemType = slot.Item.GetType();
				prepButtons.Add (tempButton);
				prepButtonsGroup.AddButton (tempButton);
				currSlot++;
				if (currSlot >= maxPerRow) { currSlot = 0; currLine++; }

				// The default icon is destroyed first. A sprite path wins over a sprite number,
				// and a number of -1 or less adds no new icon.
				if(tempButton.OverlayIcon != null)
					tempButton.OverlayIcon.Destroy ();

				if (slot.GetSpritePath ().Length > 0)
				{
					SpriteBase tempSprite = SpriteLoader.GetSpriteLoader ().CreateSprite (slot.GetSpritePath (), 30, 30, 1.0f, 1.0f);
					tempButton.OverlayIcon = tempSprite;
				}
				else if (slot.GetSpriteNumber () > -1)
				{
					SpriteBase tempSprite = SpriteLoader.GetSpriteLoader ().GetSpriteFromNumber (slot.GetSpriteNumber (), 1.0f, 1.0f, slot.GetHueShift());
					tempButton.OverlayIcon = tempSprite;
				}
				// This only changes the look; whether the button is enabled is decided in
				// SetStateOverlay.
				if(slot.faded)
					tempButton.LookDisabled ();

				// The tooltip's tag changes when this slot's cost plus the kingdom's preparation
				// cost exceeds the gold. Example: cost 50, preparation cost 30 and gold 70 give 80
				// > 70, so the first branch is used.
				if(slot.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold)
					tempButton.ToolTip = slot.ListText + "\n!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#m#!" + slot.ToolTip;
				else
					tempButton.ToolTip = slot.ListText + "\n!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#m#!" + slot.ToolTip;

				// Slots that can be freed get the removal title put in front, with the cost line
				// kept after it.
				if(slot.Freeable && slot.GetType()!= typeof(BuildingSlot))
					tempButton.ToolTip = slot.ListText + "\n!#a#!" + TextManager.getTextManager().GetText("Kingdom_prep_removeTitle") + "\n!#w#!" + tempButton.ToolTip;

				tempButton.AddEvent (MouseEventType.mouseClick, typeof (ClickSlotEvent), slot, this);
			}
		}
	}
		
	/// <summary>
	/// Drains InfoCarrier.UpgradeSlots from the front, queueing one LoadSlotEvent per slot, tagged
	/// with this building's type name. Because Upgrade stores the old building's own slots list
	/// there, this also empties that list.
	/// </summary>
	protected virtual void SetupSlots()
	{
		while(InfoCarrier.GetInfoCarrier().UpgradeSlots.Count > 0)
		{
			EventManager.AddEvent (new LoadSlotEvent (this.GetType().ToString(), InfoCarrier.GetInfoCarrier().UpgradeSlots[0]));
			InfoCarrier.GetInfoCarrier().UpgradeSlots.RemoveAt (0);
		}
	}
		
	protected void SetupNotifications()
	{
		string path = "textures/QuestMarker";
		// Placed 0.7 in from the button's top-right corner at depth -0.1, and hidden until
		// SetStateOverlay finds loot to sell.
		lootIndicator = SpriteLoader.GetSpriteLoader().CreateSprite(path, 30, 30, 1.0f, 1.0f);
		buildingButton.AddChild(lootIndicator);
		lootIndicator.transform.localPosition = new Vector3(buildingButton.Width - 0.7f, buildingButton.Height - 0.7f, -0.1f);
		lootIndicator.Visible = false;
	}

	/// <summary>
	/// Queues one codex event for each class type and each race type. Classes that appear only in
	/// raceClassTypes get none.
	/// </summary>
	private void SetupCodexEntries()
	{
		foreach (Type classType in classTypes)
		{
			EventManager.AddEvent (new CodexAddClassEntryEvent(classType.ToString()));
		}

		foreach (Type raceType in raceTypes)
		{
			EventManager.AddEvent (new CodexAddRaceEntryEvent(raceType.ToString()));
		}
	}


	public virtual void AddShopPool()
	{

	}

	// REAL METHODS

	protected virtual void CreateBuildingPanel()
	{
	}

	/// <summary>
	/// The panel is created on first use by the subclass's CreateBuildingPanel, then reused and
	/// refreshed on each show.
	/// </summary>
	public virtual void ShowBuildingPanel()
	{
		if (buildingPanel == null)
		{
			CreateBuildingPanel ();
		}
		buildingPanel.Visible = true;
		buildingPanel.RefreshPanel ();
	}

	public virtual void ShowHelpPanel()
	{

	}

	/// <summary>
	/// Hands this building's own slots list to InfoCarrier for the next building's SetupSlots, then
	/// queues removal of this building's type. Subclasses queue the next building's spawn after
	/// this.
	/// </summary>
	public virtual void Upgrade()
	{
		InfoCarrier.GetInfoCarrier ().UpgradeSlots = this.slots;
		EventManager.AddEvent (new BuildingDemolishEvent(this.GetType()));
	}

	public virtual void Demolish()
	{
		demolished = true;
		if(buildingButton != null)
			buildingButton.Destroy ();
		if(buildingPanel != null)
			buildingPanel.Destroy ();
	}

	/// <summary>
	/// Every race, class and prep button is first untoggled, disabled and moved to depth 2.0, and
	/// the race and class buttons are also hidden. Only the case for the given state turns buttons
	/// back on.
	/// </summary>
	public virtual void SetStateOverlay(KingdomState kingdomStates)
	{
		if(demolished)
			return;

		buildingButton.ButtonEnabled = false;

		if(raceButtons != null)
		{
			foreach (PrepOverlayToggleButton button in raceButtons)
			{
				button.ToggledOn = false;
				button.Visible = false;
				button.ButtonEnabled = false;
				button.transform.localPosition = new Vector3 (button.transform.localPosition.x, button.transform.localPosition.y, 2.0f);
			}
		}

		if(classButtons != null)
		{
			foreach (PrepOverlayToggleButton button in classButtons)
			{
				button.ToggledOn = false;
				button.Visible = false;
				button.ButtonEnabled = false;
				button.transform.localPosition = new Vector3 (button.transform.localPosition.x, button.transform.localPosition.y, 2.0f);
			}
		}

		if(prepButtons != null)
		{
			foreach (PrepOverlayToggleButton button in prepButtons)
			{
				button.ToggledOn = false;
				button.ButtonEnabled = false;
				button.transform.position = new Vector3 (button.transform.position.x, button.transform.position.y, 2.0f);
			}
		}

		// States other than these three leave the building button and all overlay buttons
		// disabled.
		switch (kingdomStates)
		{
		case KingdomState.Building:
			buildingButton.ButtonEnabled = true;
			buildingButton.Visible = true;
			lootIndicator.Visible = false;
			buildingButton.MouseOut();
			if(InfoCarrier.GetInfoCarrier().LootData.loot != null)
			{
				foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
				{
					// Shown when any loot item has every flag of salesInteractionTypes, did not
					// come from the locker, and the gold covers half its value. Example: an item
					// worth 40 needs gold of at least 20.
					if(salesInteractionTypes != InventoryItemType.None && (item.ItemType & salesInteractionTypes) == salesInteractionTypes &&
						!item.FromLocker && KingdomManager.kingdom.Gold >= item.Value / 2)
					{
						lootIndicator.Visible = true;
					}
				}
			}
			break;
		case KingdomState.RaceClassChoice:
			if(raceButtons != null)
			{
				foreach (PrepOverlayToggleButton button in raceButtons)
				{
					button.Visible = true;
					button.ButtonEnabled = true;
					// An empty quest race list means no limit; otherwise races not on it are
					// disabled.
					if(InfoCarrier.GetInfoCarrier().ActiveQuest != null && InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Count > 0 &&
						!InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Contains(button.raceClassType))
					{
						button.ButtonEnabled = false;
					}
					if(InfoCarrier.GetInfoCarrier().RaceChoice == button.raceClassType)
					{
						button.ToggledOn = true;
						button.MouseOut();
					}
					button.transform.localPosition = new Vector3 (button.transform.localPosition.x, button.transform.localPosition.y, -0.2f);
				}
			}

			if(classButtons != null)
			{
				foreach (PrepOverlayToggleButton button in classButtons)
				{
					PlayerRace race;
					if(InfoCarrier.GetInfoCarrier ().RaceChoice == null || KingdomManager.kingdom.RestrictedRaceClassList.Contains(InfoCarrier.GetInfoCarrier ().RaceChoice))
					{
						race = (PlayerRace)new RaceHuman ();
					}
					else
					{
						race = (PlayerRace)InfoCarrier.GetInfoCarrier ().RaceChoice.GetConstructor (Type.EmptyTypes).Invoke (null);
					}
					// The icon is set each time this state is entered, from a class built from the
					// button's stored type.
					PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build (button.raceClassType);
					button.OverlayIcon = SpriteLoader.GetSpriteLoader ().GetSpriteFromNumber (playerClass.SpriteNumber, 1.0f, 1.0f);
					button.Visible = true;
					button.ButtonEnabled = true;
					// With a dungeon set, the quest manager's viable classes limit the choice;
					// without one, the quest's own class list does. An empty list in either case
					// means no limit.
					if(InfoCarrier.GetInfoCarrier ().ActiveQuest != null)
					{
						if(InfoCarrier.GetInfoCarrier().Dungeon != null)
						{
							List<Type> viableClasses = KingdomManager.questManager.GetViableClasses(InfoCarrier.GetInfoCarrier().ActiveQuest, InfoCarrier.GetInfoCarrier().Dungeon);
							if(viableClasses.Count > 0 && !viableClasses.Contains(button.raceClassType))
								button.ButtonEnabled = false;
						} else if(InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Count > 0 && !InfoCarrier.GetInfoCarrier ().ActiveQuest.classList.Contains (button.raceClassType))
						{
							button.ButtonEnabled = false;
						}
					}
					if(InfoCarrier.GetInfoCarrier().ClassChoice == button.raceClassType)
					{
						button.ToggledOn = true;
						button.MouseOut();
					}
					button.transform.localPosition = new Vector3 (button.transform.localPosition.x, button.transform.localPosition.y, -0.2f);
				}
			}
			break;
		case KingdomState.Preparation:
			// Without a quest, every prep button is enabled. With one, prepListBan true makes
			// prepList a ban list and false makes it an allow list. Example: false with a list
			// holding only LockerSlot enables only the locker buttons.
			bool prepListBan = true;
			List<Type> prepBanList = new List<Type>();
			if(InfoCarrier.GetInfoCarrier().ActiveQuest != null)
			{
				prepListBan = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
				prepBanList = new List<Type>(InfoCarrier.GetInfoCarrier().ActiveQuest.prepList);
			}
			foreach (PrepOverlayToggleButton button in prepButtons)
			{
				button.ButtonEnabled = prepListBan;
				if(prepListBan && prepBanList.Contains(button.slotType))
					button.ButtonEnabled = false;
				if(!prepListBan && prepBanList.Contains(button.slotType))
					button.ButtonEnabled = true;

				button.Visible = true;
				button.transform.localPosition = new Vector3 (button.transform.localPosition.x, button.transform.localPosition.y, -0.2f);
				button.ToggledOn = false;
				if(currentPrep != null && button.slotType == currentPrep.GetType())
				{
					button.ToggledOn = true;
					// Several locker buttons share the LockerSlot type, so only the one whose item
					// type matches the current prep's item stays toggled.
					if(button.slotType == typeof(LockerSlot) && currentPrep.Item.GetType() != button.itemType)
					{
						button.ToggledOn = false;
					}
				}
				if(button.slotType == typeof(LockerSlot_reclaim))
				{
					button.LookDisabled();
				}
				button.MouseOut ();
			}
			break;
		}
		if(buildingPanel != null)
			buildingPanel.RefreshPanel ();
	}
}
