/*
 * Builds the map screen. PopulatePanel creates the background, the profile name with its backing,
 * the profile change button, a kingdom button and a random run button. RefreshPanel then updates
 * their text, sizes and state, and since it dereferences those children it must run after
 * PopulatePanel, as CreateNew does. Unlike the popup panels, CreateNew neither registers this
 * panel as a popup nor sets it visible. Each refresh rebuilds the random run click handler and
 * enables it only after CityExpansionQuest is complete, and demo mode overrides the profile label.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The main map panel, showing the profile and the ways into the kingdom and random runs
/// </summary>
public class MainMapPanel : InfoPanelBase
{
	/// <summary>
	/// The profile change button
	/// </summary>
	public TextButton loadButton;
	
	/// <summary>
	/// The Profile name for this save file
	/// </summary>
	public TextMeshBase profileName;
	
	/// <summary>
	/// The current gold in the game
	/// </summary>
	public TextMeshBase goldDisplay;
	
	/// <summary>
	/// RefreshPanel resizes it to the profile name's width, so the label keeps a backing as wide as
	/// its text.
	/// </summary>
	public InfoPanelBase profileBacking;
	public InfoPanelBase goldBacking;
		
	public ButtonBase randomRunButton;
	public ButtonBase goToKingdomButton;
	public ButtonBase standardDungeonButton;
	
	
	public SaveData currentData;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never; 
	}
	
	public static MainMapPanel CreateNew()
	{
		GameObject infoPanelAsObject = new GameObject();
		MainMapPanel newPanel = (MainMapPanel)infoPanelAsObject.AddComponent(typeof(MainMapPanel));

		newPanel.PopulatePanel();
        newPanel.RefreshPanel();

		return newPanel;
	}

	protected override void PopulatePanel()
	{	
		SetBackground(SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/MapBackground", 600, 600, 20, 20));
		transform.position = new Vector3(0, 0, 0);

		// create profile name
		profileName = TextMeshBase.CreateNew();
		AddChild(profileName);
		profileName.transform.localPosition = new Vector3(3, Height - 0.65f, -1);
        profileName.Text = textManager.GetText("Kingdom_profile") + InfoCarrier.GetInfoCarrier().ProfileName;
		
		// The backing is the text width plus 0.5 wide and the text height plus 0.5 tall, so it
		// wraps the label with a margin.
		profileBacking = BackgroundPanel.CreateNew(0.5f + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
		AddChild(profileBacking);
		
		profileBacking.transform.localPosition = new Vector3(2.75f, Height - 1.5f, -0.9f);
		
		// profile change button
		loadButton = TextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_profile_change"));
		AddChild(loadButton);
		// The button sits to the right of the name: with a text width of 5, the backing spans x
		// 2.75 to 8.25 and the button starts at x 9.
		loadButton.transform.localPosition = new Vector3(4 + textManager.StringWidth(profileName.Text, profileName .Font), Height - 1.5f, -0.1f);
		loadButton.ToolTip = "Select a new !#a#!profile!#w#! to load, or start a new !#a#!profile!#w#! from the beginning";
		loadButton.AddEvent(MouseEventType.mouseClick, typeof(UILoadProfilePanelEvent));
		
		SpriteBase normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(20480, 2.0666666f, 2.9333334f);
		SpriteBase highlightedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(20481, 2.0666666f, 2.9333334f);
		goToKingdomButton = ButtonBase.CreateNew(2.0666666f, 2.9333334f, normalSprite, highlightedSprite, highlightedSprite);
		goToKingdomButton.ToolTip = textManager.GetText("Kingdom_map_tile");
		AddChild(goToKingdomButton);
		goToKingdomButton.transform.localPosition = new Vector3(10, 8.8f, -0.1f);
		goToKingdomButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowKingdomEvent));
		// One click raises three events, added in this order: show the kingdom, clear setup, then
		// set the state to KingdomState.Building.
		goToKingdomButton.AddEvent(MouseEventType.mouseClick, typeof(ClearSetupEvent));
		goToKingdomButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Building);
		
		SpriteBase greyWindows = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21510, 1.1333333f, 1.1333333f);
		SpriteBase yellowWindows = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21511, 1.1333333f, 1.1333333f);	
		
		// These eight points trace an outline inside the 1.13 square button, from about 0.06 to
		// 1.12 across and 0.08 to 0.98 up. CreateClockwisePlane turns them into the mesh that is
		// passed to ButtonBase as the button's shape.
		List<Vector3> points = new List<Vector3>();
		points.Add(new Vector3(0.6110016f, 0.07898192f, 0));
		points.Add(new Vector3(0.1479475f, 0.2957307f, 0));
		points.Add(new Vector3(0.05927747f, 0.6110016f, 0));
		points.Add(new Vector3(0.2760263f, 0.8967159f, 0));
		points.Add(new Vector3(0.5617406f, 0.9755337f, 0));
		points.Add(new Vector3(0.945977f, 0.8671592f, 0));
		points.Add(new Vector3(1.123317f, 0.5715927f, 0));
		points.Add(new Vector3(0.9952381f, 0.2366174f, 0));
		Mesh mesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(points);
	
		randomRunButton = ButtonBase.CreateNew(1.1333333f, 1.1333333f, mesh, greyWindows, yellowWindows, yellowWindows, null);
		AddChild(randomRunButton);
		// The button starts at z 10, and RefreshPanel moves it to -0.2 only once it is enabled.
		randomRunButton.transform.localPosition = new Vector3(12, 7, 10);
		randomRunButton.ToolTip = textManager.GetText("Setup_RandomRun");
	}
			
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
        profileName.Text = textManager.GetText("Kingdom_profile") + InfoCarrier.GetInfoCarrier().ProfileName;

		// The backing and the change button are recomputed because the profile name may have
		// changed since PopulatePanel ran.
		profileBacking.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 0.5f + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
        loadButton.transform.localPosition = new Vector3(4 + textManager.StringWidth(profileName.Text, profileName.Font), Height - 1.5f, -1);
		
		// city required
		randomRunButton.ClearAllEvents();
		randomRunButton.AddEvent(MouseEventType.mouseClick, typeof(RandomRunEvent));
		
		// The button is off by default, which also covers the case where questManager is null.
		randomRunButton.ButtonEnabled = false;
		
		if ((KingdomManager.questManager != null) && (KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest))))
		{
			randomRunButton.ButtonEnabled = true;
			randomRunButton.transform.localPosition = new Vector3(randomRunButton.transform.localPosition.x, randomRunButton.transform.localPosition.y, -0.2f);
		}
		
		// fix things for the demo panel
		if (KingdomManager.demoMode)
		{
			profileName.Text = textManager.GetText("Kingdom_profile") + "Demo";
            profileBacking.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 0.5f + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
            // Moves the change button to (100, 100), far beyond the positions used for the rest of
            // the layout.
            loadButton.transform.localPosition = new Vector3(100, 100, 1);			
		}
	}
}
