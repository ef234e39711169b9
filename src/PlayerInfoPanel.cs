using UnityEngine;

/// <summary>
/// Panel shown at the top of the screen, during normal game mode.
/// It shows and updates the player's health, mana, and other financial stats.
/// </summary>

public class PlayerInfoPanel : InfoPanelBase 
{
	/// <summary>
	/// Reference to the player's name
	/// </summary>
	protected TextMeshBase playerName;

	/// <summary>
	/// the player's race, and their class
	/// </summary>
	protected TextMeshBase playerRaceClass;

	/// <summary>
	/// health bar
	/// </summary>
	protected StatBarSpriteDisplay healthBar;

	/// <summary>
	/// mana bar
	/// </summary>
	protected StatBarSpriteDisplay manaBar;

	/// <summary>
	/// exp bar
	/// </summary>
	protected StatBarSpriteDisplay expBar;
	
	/// <summary>
	/// Reference to the player's current health
	/// </summary>
	protected StatDisplay healthDisplay;

	/// <summary>
	/// Reference to the player's current mana
	/// </summary>
	protected StatDisplay manaDisplay;

	/// <summary>
	/// Reference to the player's current gold
	/// </summary>
	protected RotaryStatDisplay goldDisplay;

	/// <summary>
	/// Reference to the player's current piety
	/// </summary>
	protected RotaryStatDisplay pietyDisplay;
	
	/// <summary>
	/// Reference to the player's conversion in the current level
	/// </summary>
	protected RotaryStatDisplay conversionDisplay;
	
	/// <summary>
	/// Reference to the player's damage level
	/// </summary>
	protected RotaryStatDisplay damageDisplay;
	
	/// <summary>
	/// Reference to the convert button
	/// </summary>
	protected ButtonBase convertButton;

	protected SpriteBase playerPortrait;

	protected PlayerInfoPanelHandler panelHandler;

	/// <summary>
	/// button that opens the menu
	/// </summary>
	protected TextButton menuButton;

	public PlayerObject player;

	public InterfaceManager interfaceManager;
	
	public StatDisplay HealthDisplay
	{
		get
		{
			return healthDisplay;	
		}	
	}

	public StatBarSpriteDisplay HealthBar
	{
		get
		{
			return healthBar;	
		}	
	}	
	
	public StatBarSpriteDisplay ManaBar
	{
		get
		{
			return manaBar;	
		}	
	}		

	public StatBarSpriteDisplay ExpBar
	{
		get
		{
			return expBar;	
		}	
	}		

	public RotaryStatDisplay DamageDisplay
	{
		get
		{
			return damageDisplay;	
		}	
	}	

	public RotaryStatDisplay PietyDisplay
	{
		get
		{
			return pietyDisplay;	
		}	
	}	

	public RotaryStatDisplay GoldDisplay
	{
		get
		{
			return goldDisplay;	
		}	
	}

	public RotaryStatDisplay ConversionDisplay
	{
		get
		{
			return conversionDisplay;	
		}	
	}

	/// <summary>
	/// Set up the type of destruction to use for this panel
	/// </summary>	
	protected override void SetupDDGameObject()
	{
		// Panel persists across moves; it is never removed by the base class's automatic cleanup.
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	
	/// <summary>
	/// Create new instance of this class.
	/// </summary>	
	public static PlayerInfoPanel CreateNew(InterfaceManager _interfaceManager, PlayerObject _player)
	{
		// Fields must be set before PopulatePanel, which reads player and builds every widget from
		// it.
		GameObject go = new GameObject();
		PlayerInfoPanel pMain = (PlayerInfoPanel)go.AddComponent(typeof(PlayerInfoPanel));
		pMain.player = _player;
		pMain.interfaceManager = _interfaceManager;
		// PopulatePanel must run before RefreshPanel, since RefreshPanel writes to playerName
		// created there.
		pMain.PopulatePanel();
		pMain.RefreshPanel();
		return pMain;
	}	

	/// <summary>
	/// Create all the widgets for this panel.
	/// </summary>		
	protected override void PopulatePanel()
	{
		// set the base for the side menu (via sprite)
		SpriteBase backGroundSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(0, 1, 208, 316), 6.9333333f, 10.5333333f);
		// The background sprite is offset left and down so the frame art lines up with the widgets
		// placed below.
		SetBackground(backGroundSprite);
		backGround.transform.localPosition = new Vector3(-0.3f, -0.5f, 0.1f);
		Width = 200;
		Height = 273;
		
		// create the name and location panel
		playerName = TextMeshBase.CreateNew();
		playerName.Text = GameManager.player.PlayerName;
		playerName.DefaultColor = Color.black;
		AddChild(playerName);
		// Centres the name around x = 4.3 by subtracting half its width; e.g. a 3-unit-wide name
		// starts at 2.8.
		playerName.transform.localPosition = new Vector3(4.3f - (float)playerName.Width / 2, 8.8333333f, -2.0f);
		
		// create the race and class text
		playerRaceClass = TextMeshBase.CreateNew();
		playerRaceClass.Text = player.Race.Name + " " + player.Class.Name;
		playerRaceClass.DefaultColor = Color.black;
		AddChild(playerRaceClass);
		playerRaceClass.transform.localPosition = new Vector3(4.3f - (float)playerRaceClass.Width / 2, 4.1f, -2.0f);

		string portraitName = "textures/Portraits/";
		portraitName += player.Race.PortraitName + "/";
		portraitName += player.Class.PortraitName;

		playerPortrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitName, new Vector4(0, 0, 128, 128), 4, 4);
		AddChild(playerPortrait);
		playerPortrait.transform.localPosition = new Vector3(2.3666666f, 4.3666668f, -1.6f);
		// The player keeps this portrait sprite, so it is shared with the player object rather
		// than owned only by the panel.
		player.SetPortrait(playerPortrait);

		// create the gold compartment
		goldDisplay = RotaryStatDisplay.CreateNew(2.5f, 1.0f, new Vector2());
		AddChild(goldDisplay);
		goldDisplay.transform.localPosition = new Vector3(0.1333333f, 5.5f, -0.5f);
		goldDisplay.SetValue(player.Gold);
		goldDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerGold");
						
		// create the piety compartment
		pietyDisplay = RotaryStatDisplay.CreateNew(2.0f, 1.0f, new Vector2());
		AddChild(pietyDisplay);
		pietyDisplay.transform.localPosition = new Vector3(0.1333333f, 6.7f, -0.5f);
		pietyDisplay.SetValue(player.Piety);
		pietyDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerPiety");
						
		// create the conversion compartment
		conversionDisplay = RotaryStatDisplay.CreateNew(2.0f, 1.0f, new Vector2());
		AddChild(conversionDisplay);
		conversionDisplay.transform.localPosition = new Vector3(0.1333333f, 4.2333333f, -0.5f);
		conversionDisplay.SetValue(player.ConversionAmount);
		// The tooltip appends the race description after the localized conversion label.
		conversionDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerConversion") + " " + player.Race.Description;
				
		// create the damage compartment
		damageDisplay = RotaryStatDisplay.CreateNew(2.1333333f, 1.0f, new Vector2(-1.13333333f, 0));
		AddChild(damageDisplay);
		damageDisplay.transform.localPosition = new Vector3(1.3333334f, 2.5333333f, -0.5f);
		damageDisplay.SetValue((int)player.Damage);
		// The localized format takes three arguments in order: base damage, bonus percentage, then
		// total damage.
		damageDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerDmg"), player.AdjustedBaseDamage, player.BonusDamagePercentage, player.Damage);
		
		// create the exp bar
		SpriteBase barLeft = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(358, 374, 474, 397), 3.8666666f, 0.7666666f);
		SpriteBase barMiddle = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(200, 374, 316, 397), 3.8666666f, 0.7666666f);
		SpriteBase barRight = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(42, 374, 158, 397), 3.8666666f, 0.7666666f);
		SpriteBase barEmpty = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(1, 401, 117, 424), 5.2333333f, 0.7666666f);
		// The exp bar's maximum is the experience needed for the next level, and it starts at
		// zero.
		expBar = StatBarSpriteDisplay.CreateNew(player.ExpNextLevel, 0, 3.8666666f, 0.7666666f, barLeft, barMiddle, barRight, barEmpty, true, false);
		AddChild(expBar);
		expBar.transform.localPosition = new Vector3(2.6f, 2.6666667f, -0.5f);
		expBar.MarkerOffset = new Vector3(0, -0.133333333f, 0);
		expBar.CurrentValue = 0;
		// Auto text is turned off so the bar keeps the level/experience caption set on the next
		// line instead of plain numbers.
		expBar.AutoUpdateText = false;
		ExpBar.Text = string.Format(TextManager.getTextManager().GetText("UI_PlayerExp"), player.Level, player.Experience, player.ExpNextLevel);
		
		// create the health panel
		healthDisplay = StatDisplay.CreateNew(3081);
		AddChild(healthDisplay);
		healthDisplay.transform.localPosition = new Vector3(0.2666666f, 1.3f, 0.5f);
		// The regen shown is HealthRegen times level, rounded; e.g. 0.7 regen at level 5 shows 4.
		healthDisplay.ToolTip = string.Format(TextManager.getTextManager().GetText("UI_PlayerHealth"), (int)Mathf.Round(player.HealthRegen * player.Level));

		// create the health bar
		barLeft = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(317, 347, 474, 370), 5.2333333f, 0.7666666f);
		barMiddle = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(159, 347, 316, 370), 5.2333333f, 0.7666666f);
		barRight = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(1, 347, 158, 370), 5.2333333f, 0.7666666f);
		barEmpty = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(1, 401, 158, 424), 5.2333333f, 0.7666666f);
		healthBar = StatBarSpriteDisplay.CreateNew(player.HealthMax, player.Health, 5.2333333f, 0.7666666f, barLeft, barMiddle, barRight, barEmpty, true, true);
		AddChild(healthBar);
		healthBar.transform.localPosition = new Vector3(1.2333333f, 1.5f, -0.5f);
		healthBar.MarkerOffset = new Vector3(0, -0.133333333f, 0);
		
		// create the mana panel
		manaDisplay = StatDisplay.CreateNew(3079);
		AddChild(manaDisplay);
		manaDisplay.transform.localPosition = new Vector3(0.2666666f, 0.2333333f, 0.5f);
		manaDisplay.ToolTip = TextManager.getTextManager().GetText("UI_PlayerMana");
						
		// create the mana bar
		barLeft = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(317, 320, 474, 343), 5.2333333f, 0.7666666f);
		barMiddle = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(159, 320, 316, 343), 5.2333333f, 0.7666666f);
		barRight = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(1, 320, 158, 343), 5.2333333f, 0.7666666f);
		barEmpty = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(1, 401, 158, 424), 5.2333333f, 0.7666666f);
		manaBar = StatBarSpriteDisplay.CreateNew(player.ManaMax, player.Mana, 5.2333333f, 0.7666666f, barLeft, barMiddle, barRight, barEmpty, true, true);
		AddChild(manaBar);
		manaBar.transform.localPosition = new Vector3(1.2333333f, 0.4666667f, -0.5f);
		manaBar.MarkerOffset = new Vector3(0, -0.133333333f, 0);

		// create the frame and the menu button
		SpriteBase frameBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/playerTagAtlas", new Vector4(210, 1, 418, 316), 6.9666666f, 10.5333333f);
		AddChild(frameBG);
		// The frame sits at z = -1.8, in front of the background (0.1) and the bars (-0.5) but
		// behind the name text (-2.0).
		frameBG.transform.localPosition = new Vector3(-0.3f, -0.5f, -1.8f);
		
		menuButton = TextButton.CreateNew(6.66666666f, 1, "Menu");
		AddChild(menuButton);
		menuButton.transform.localPosition = new Vector3(0, 9f, 1.0f);
		menuButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMenuEvent));	

		panelHandler = new PlayerInfoPanelHandler(this);
		// The handler is registered here and removed in Destroy; creating the panel twice without
		// destroying it leaves two handlers.
		EventManager.AddHandler(panelHandler);
	}
	
	/// <summary>
	/// this will update the panel's contents with what they should currently be
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// update the name
		playerName.Text = GameManager.player.PlayerName;
		// The name is re-centred because its width changes with the new text.
		playerName.transform.localPosition = new Vector3(4.3f - (float)playerName.Width / 2, 8.8333333f, -2.0f);
		
	}

	public override void Destroy()
	{
		// Unregister before base destruction so the handler no longer receives events for a
		// destroyed panel.
		EventManager.RemoveHandler(panelHandler);
		base.Destroy ();
	}

} // PlayerInfoPanel
