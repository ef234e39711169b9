/*
 * Shows a god's menu: portrait, name, the player's piety, one button per boon, a description area,
 * and worship or convert and leave buttons. CreateNew sets the god, PopulatePanel builds the
 * controls once, and RefreshPanel decides which buttons are enabled and what they do from the
 * player's piety, the registered god handlers and CheckSpecialConditions. Hovering a button queues
 * UISetBoonDescription with its boon; leaving restores a blank boon carrying the god's
 * description. Action buttons also queue UIRefreshPanelEvent on release so the panel re-evaluates
 * afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodMenuPanel : InfoPanelBase
{
	public DDGameObject bgImg;
	protected TextButton worshipButton;
	protected TextButton closeButton;
	protected List<ButtonBase> boonButtons;
	protected GodBase god;
	protected StatDisplay pietyDisplay;
	protected StatDisplay pietyCostDisplay;
	protected TextMeshBase currentMessage;
	protected TextMeshBase godName;
	protected SpriteBase godPortrait;
	protected BoonEffectManager effects;
	protected DDGameObject effectPortrait;
	
	public BoonEffectManager Effects
	{
		get { return effects; }
		set { effects = value; }
	}

	public TextMeshBase CurrentText
	{
		get { return currentMessage; }
	}

	public StatDisplay PietyCostDisplay
	{
		get { return pietyCostDisplay; }
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Interacting closes the panel and queues GodMenuShortcutEvent with false, the same pair the
	/// Leave button queues.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		EventManager.AddEvent(new UIClosePanelEvent(this));
		EventManager.AddEvent(new GodMenuShortcutEvent(GameManager.player, false));
	}

	/// <summary>
	/// god must be set before PopulatePanel, which reads it throughout; the background is set
	/// inside PopulatePanel, so CreateNew does not set one.
	/// </summary>
	public static GodMenuPanel CreateNew(GodBase _god)
	{
		GameObject newObject = new GameObject();
		GodMenuPanel script = (GodMenuPanel)newObject.AddComponent(typeof(GodMenuPanel));
		
		script.god = _god;
		script.PopulatePanel();
		script.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(script));

		return script;
	}

	protected override void PopulatePanel()
	{

		//set our blank panel as active
		BoonInfo blankBoon = new BoonInfo();
		blankBoon.name = string.Empty;
		blankBoon.description = god.Description;
		blankBoon.displayEffects = new BoonEffectManager();
		EventManager.AddEvent(new UISetBoonDescription(blankBoon, this));


		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 16.5f, 16.5f);
		
		Visible = true;
		// Width and Height come from the background just set, so this centers the panel on (10,
		// 10): at 16.5 by 16.5 it lands at 1.75, 1.75.
		transform.position = new Vector3(10 - (Width/2), 10 - (Height/2), -10);
		
		godPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(god.PortraitNum, 10, 5);
		AddChild(godPortrait);
		godPortrait.transform.localPosition = new Vector3(Width - godPortrait.Width - 0.5f, Height - 0.5f - godPortrait.Height, -0.1f);
		
		godName = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(godName);
		godName.Text = god.Name;
		godName.transform.localPosition = new Vector3((godPortrait.transform.localPosition.x/2) - (godName.Width/2), Height - 1, -0.5f);

		pietyDisplay = StatDisplay.CreateNew(3087);
		AddChild(pietyDisplay);
		pietyDisplay.transform.localPosition = new Vector3(2, Height - 4, -0.1f);
		pietyDisplay.Text = GameManager.player.Piety.ToString();
		pietyDisplay.Horizontal = true;
		pietyDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerPiety");

		boonButtons = new List<ButtonBase>();
		int count = 1;
		foreach (BoonInfo boonInfo in god.Boons)
		{
			TextButton boonButton = TextButton.CreateNew(5, 1, boonInfo.name, "fonts/Arial 24");
			AddChild(boonButton);
			// Boon buttons stack downward from the portrait's y; count starts at 1, so with button
			// height 1 the first sits 1.5 below it and each next one 1.75 lower.
			boonButton.transform.localPosition = new Vector3(0.5f, godPortrait.transform.localPosition.y + 0.25f - ((boonButton.Height + 0.75f)*count), -0.2f);
			// Initial wiring only; RefreshPanel disables every boon button and, when its boon loop
			// runs, clears and rebuilds these events.
			boonButton.AddEvent(MouseEventType.mouseRelease, boonInfo.boonEventType, new object[] { boonInfo.cost, god });
			boonButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] { this });
			boonButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] { boonInfo, this });
			blankBoon.name = string.Empty;
			blankBoon.description = god.Description;
			blankBoon.displayEffects = new BoonEffectManager();
			boonButton.AddEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription), new object[] { blankBoon, this });
			boonButtons.Add(boonButton);
			count++;
		}
		
		SpriteBase textBorder = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 10, 8, 16, 16, true);
		AddChild(textBorder);
		textBorder.transform.localPosition = new Vector3(6, godPortrait.transform.localPosition.y - 0.5f - textBorder.Height, -0.01f);

		effectPortrait = DDGameObject.CreateNew(1,1);
		AddChild(effectPortrait);
		effectPortrait.Visible = false;
		effectPortrait.transform.localPosition = new Vector3(6.5f, godPortrait.transform.localPosition.y - 1 - effectPortrait.Height, -0.2f);

		effects = new BoonEffectManager();
		effects.SetPortrait(effectPortrait, true);
		// effectPortrait is hidden again after being handed to the effect manager as its portrait.
		effectPortrait.Visible = false;

		currentMessage = TextMeshBase.CreateNew();
		AddChild(currentMessage);
		currentMessage.Width = 10;
		currentMessage.Text = god.Description;
		currentMessage.transform.localPosition = new Vector3(6.5f, effectPortrait.transform.localPosition.y - 2, -2);
		currentMessage.Visible = false;

		pietyCostDisplay = StatDisplay.CreateNew(3087);
		AddChild(pietyCostDisplay);
		pietyCostDisplay.transform.localPosition = new Vector3(textBorder.transform.localPosition.x + textBorder.Width-3.5f, textBorder.transform.localPosition.y + 0.5f, -0.2f);
		pietyCostDisplay.Text = "0";
		pietyCostDisplay.Horizontal = true;
		pietyCostDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PietyCost");
		pietyCostDisplay.Visible = false;
		
		
		// Worship starts out queuing WorshipGodEvent with the god's handler type; RefreshPanel may
		// swap these events for conversion ones.
		worshipButton = TextButton.CreateNew(6, 1.5f, textManager.GetText("God_Worship"));
		AddChild(worshipButton);
		worshipButton.transform.localPosition = new Vector3(6,0.5f, -0.1f);
		worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(WorshipGodEvent), new object[] {god.HandlerType, god});
		worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] { this });
		worshipButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] {god.WorshipBoon, this});
		worshipButton.AddEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription), new object[] { blankBoon, this });
		
		
		closeButton = TextButton.CreateNew(3, 1, textManager.GetText("God_Leave"), "fonts/Arial 24");
		AddChild(closeButton);
		closeButton.transform.localPosition = new Vector3(worshipButton.transform.localPosition.x + worshipButton.Width + 0.5f, worshipButton.transform.localPosition.y, -0.2f);
		closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
		closeButton.AddEvent(MouseEventType.mouseRelease, typeof(GodMenuShortcutEvent), new object[] {GameManager.player, false});
		

		if (god.GetType() == typeof(GodPactmaker))
		{
			//Adjust Position
			worshipButton.transform.localPosition = new Vector3(2, 66, -0.1f);
			
			// Added only if no PactmakerHandler is registered, so reopening this god's menu does
			// not add a second one.
			if (EventManager.GetHandlerByType(typeof(PactmakerHandler)) == null)
				EventManager.AddHandler(new PactmakerHandler(god));
		}
		EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
	}

	/// <summary>
	/// Defaults to true; only the listed boon types have extra needs, each resetting to false and
	/// passing when met. Fury needs no PlayerDeathProtectionHandler plus all four Taurog items;
	/// health boost and reflex need a HealthPotionItem; mana boost a ManaPotionItem; blood tithe
	/// HealthMax above 5; cleansing and protection room for a PrayerBeadItem.
	/// </summary>
	private bool CheckSpecialConditions(System.Type _boonEvent)
	{
		bool boon = true;
		if (_boonEvent == typeof(BoonFuryEvent))
		{
			boon = false;
			PlayerObject player = GameManager.player;
			var prot = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));

			if (prot == null)
				if (((player.Inventory.HasItemType(typeof(TaurogBladeItem))) &&
					 (player.Inventory.HasItemType(typeof(TaurogArmourItem)))) &&
					 (player.Inventory.HasItemType(typeof(TaurogShieldItem))) &&
					 (player.Inventory.HasItemType(typeof(TaurogHelmetItem))))
					boon = true;
		}
		if (_boonEvent == typeof(BoonHealthBoostEvent))
		{
			boon = false;
			PlayerObject player = GameManager.player;
			if (player.Inventory.HasItemType(typeof(HealthPotionItem)))
				boon = true;
		}
		if (_boonEvent == typeof(BoonReflexEvent))
		{
			boon = false;
			PlayerObject player = GameManager.player;
			if (player.Inventory.HasItemType(typeof(HealthPotionItem)))
				boon = true;
		}
		if (_boonEvent == typeof(BoonManaBoostEvent))
		{
			boon = false;
			PlayerObject player = GameManager.player;
			if (player.Inventory.HasItemType(typeof(ManaPotionItem)))
				boon = true;
		}
		if (_boonEvent == typeof(BoonBloodTitheEvent))
		{
			boon = false;
			PlayerObject player = GameManager.player;
			if (player.HealthMax > 5)
				boon = true;
		}
		if (_boonEvent == typeof(BoonAbsolutionEvent))
		{
			boon = false;
			// Absolution also needs an enemy on the current grid that is not a boss, not undead
			// and no higher level than the player; the lowest-level one is tracked, but only
			// whether one exists decides the result.
			if (GameManager.player.Inventory.CanAddItem(new PrayerBeadItem()))
			{
				EnemyBase leastXP = null;
				GridLevel grid = GameManager.gridManager.CurrentGrid;
				for (int i = 0; i < grid.xBlocks; i++)//horizontal
				{
					for (int j = 0; j < grid.yBlocks; j++)//vertical
					{
						EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i,j);
						if ((enemy != null) && (enemy.Level <= GameManager.player.Level) && (!enemy.IsBoss) && (!enemy.Effects.CheckEffect(typeof(UndeadEffect))))
						{
							if (leastXP == null)
							{
								leastXP = enemy;
							}
							if (leastXP.Level > enemy.Level)
								leastXP = enemy;
						}
					}
				}
				if (leastXP != null)
					boon = true;
			}
		}
		
		if (_boonEvent == typeof(BoonCleansingEvent))
		{
			boon = false;
			if (GameManager.player.Inventory.CanAddItem(new PrayerBeadItem()))
				boon = true;
		}
		if (_boonEvent == typeof(BoonProtectionEvent))
		{
			boon = false;
			if (GameManager.player.Inventory.CanAddItem(new PrayerBeadItem()))
				boon = true;
		}
		return boon;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// With effects present the text sits 0.5 below the effect portrait's y; otherwise it moves
		// up to the portrait's top edge, taking its place.
		if (Effects.Count > 0)
			CurrentText.transform.localPosition = new Vector3(CurrentText.transform.localPosition.x, effectPortrait.transform.localPosition.y - 0.5f, CurrentText.transform.localPosition.z);
		else
			CurrentText.transform.localPosition = new Vector3(CurrentText.transform.localPosition.x, effectPortrait.transform.localPosition.y + effectPortrait.Height, CurrentText.transform.localPosition.z); 

		// All buttons start disabled; only the branches below enable any.
		foreach (TextButton button in boonButtons)
		{
			button.ButtonEnabled = false;
		}
		worshipButton.ButtonEnabled = false;
		
		// No BaseGodHandler registered: plain worship is enabled. One registered but not this
		// god's handler: the button turns into Convert. If this god's handler is registered,
		// worship stays disabled.
		if(EventManager.GetHandlerByType(typeof(BaseGodHandler)) == null)
			worshipButton.ButtonEnabled = true;
		else if (EventManager.GetHandlerByType(god.HandlerType) == null)
		{
			worshipButton.ButtonEnabled = false;
			worshipButton.Text = textManager.GetText("God_Convert");
			worshipButton.ClearAllEvents();
			worshipButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] { god.ConvertBoon, this });
			// Conversion costs half the piety rounded down, at least 25, but needs 50 piety to
			// enable: 40 piety gives cost 25 with the button disabled, 120 gives 60.
			int cost = Mathf.FloorToInt(GameManager.player.Piety/2);
			if (cost < 25)
				cost = 25;
			worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(ConvertGodEvent), new object[] { god.HandlerType, god, cost });
			worshipButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] { this });
			if(GameManager.player.Piety >= 50)
				worshipButton.ButtonEnabled = true;

			//paladins can no longer change gods
			if (GameManager.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect)))
			{
				// Paladins keep only a hover event that shows the paladin non-conversion boon.
				worshipButton.ButtonEnabled = false;
				worshipButton.ClearAllEvents();
				worshipButton.AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] { ClassPaladin.paladinNonConversionBoon, this });
			}
		}

		//update player's piety
		pietyDisplay.Text = GameManager.player.Piety.ToString();
		// Boon buttons are rewired only for the Pactmaker or when this god's handler is
		// registered; otherwise they stay disabled.
		if(god.GetType() == typeof(GodPactmaker) || EventManager.GetHandlerByType(god.HandlerType) != null)
			for (int i = 0; i < god.Boons.Count; i++)
			{
				boonButtons[i].ClearAllEvents();
				// A boon is usable only with piety at least its cost, not yet used, and passing
				// CheckSpecialConditions.
				if (GameManager.player.Piety >= god.Boons[i].cost)
				{
					if (god.Boons[i].used == false)
					{
						if (CheckSpecialConditions(god.Boons[i].boonEventType))
						{
							boonButtons[i].ButtonEnabled = true;
							boonButtons[i].AddEvent(MouseEventType.mouseRelease, god.Boons[i].boonEventType, new object[] { god.Boons[i].cost, god });
							// After the boon fires, its description is shown again with cost
							// raised by costIncrease.
							BoonInfo reRenderInfo = god.Boons[i];
							reRenderInfo.cost = reRenderInfo.cost + reRenderInfo.costIncrease;
		
							boonButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(UISetBoonDescription), new object[] { reRenderInfo, this });
							boonButtons[i].AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] { this });
						}
					}
				}
				
				// Hover events are added for every boon, enabled or not, so descriptions still
				// show for boons the player cannot use.
				boonButtons[i].AddEvent(MouseEventType.mouseOver, typeof(UISetBoonDescription), new object[] { god.Boons[i], this });
				BoonInfo blankBoon = new BoonInfo();
				blankBoon.name = string.Empty;
				blankBoon.description = god.Description;
				blankBoon.displayEffects = new BoonEffectManager();
				boonButtons[i].AddEvent(MouseEventType.mouseOut, typeof(UISetBoonDescription), new object[] { blankBoon, this });
			}

	}
}
