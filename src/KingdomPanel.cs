/*
 * Builds the kingdom screen frame with the profile name, a profile change button, a tutorial
 * button and a gold readout, each text placed over a backing panel sized to fit it. PopulatePanel,
 * run once from CreateNew, registers a BuildingHandler with EventManager and creates the widgets.
 * RefreshPanel re-reads the gold and the profile name, then resizes the backings and moves the
 * load button's x to fit. In demo mode the profile reads Demo and the load button is moved to
 * (100, 100).
 */
using System.Linq;
using UnityEngine;


public class KingdomPanel : InfoPanelBase
{
    public ButtonBase goToMapButton;
    public TextButton loadButton;
    public TextButton tutorialButton;
    public TextMeshBase profileName;
    public TextMeshBase goldDisplay;
    public InfoPanelBase profileBacking;
    public InfoPanelBase goldBacking;

    public SaveData currentData;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public static KingdomPanel CreateNew()
    {
        GameObject obj = new GameObject();
        KingdomPanel kp = (KingdomPanel)obj.AddComponent(typeof(KingdomPanel));
        kp.currentData = InfoCarrier.GetInfoCarrier().SaveData;
        kp.PopulatePanel();
        kp.RefreshPanel();

        return kp;
    }

    protected override void PopulatePanel()
    {
        //sets all the events in the kingdom.
        EventManager.AddHandler(new BuildingHandler());

        //set up everything here, to be cleared and refreshed everywhere else.

        
        SetBackground(SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/kingdomPanel", 512, 512, 20, 20));
        //sets the location on screen
        this.transform.localPosition = new Vector3(0, 0, 0);
        profileName = TextMeshBase.CreateNew();
        this.AddChild(profileName);
        this.profileName.transform.localPosition = new Vector3(3, Height - 0.65f, -1);
        this.profileName.Text = textManager.GetText("Kingdom_profile") + InfoCarrier.GetInfoCarrier().ProfileName;

        // The backing is the text width plus 0.5 wide and the text height plus 0.5 tall; it starts
        // 0.25 left of the text (2.75 against 3), leaving a quarter unit of border on each side.
        profileBacking = BackgroundPanel.CreateNew((0.5f) + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
        AddChild(profileBacking);
        profileBacking.transform.localPosition = new Vector3(2.75f, Height - 1.5f, -0.9f);

        loadButton = TextButton.CreateNew(4, 1, textManager.GetText("Kingdom_profile_change"));
        this.AddChild(loadButton);
        // The load button's x follows the profile text, at 4 plus the text width, so it sits just
        // after the name; RefreshPanel recomputes it whenever the name changes.
        loadButton.transform.localPosition = new Vector3(4 + textManager.StringWidth(profileName.Text, profileName.Font), Height - 1.5f, -1);
        loadButton.ToolTip = "Select a new !#a#!profile!#w#! to load, or start a new !#a#!profile!#w#! from the beginning";
        loadButton.AddEvent(MouseEventType.mouseClick, typeof(UILoadProfilePanelEvent));

        tutorialButton = TextButton.CreateNew(4, 1, textManager.GetText("Kingdom_tutorial"));
        this.AddChild(tutorialButton);
        tutorialButton.transform.localPosition = new Vector3(16, Height - 1.5f, -1);
        tutorialButton.AddEvent(MouseEventType.mouseClick, typeof(UILoadTutorialPanelEvent));

        this.goldDisplay = TextMeshBase.CreateNew();
        this.AddChild(this.goldDisplay);
        // Sets the world position, while the other widgets are placed with localPosition.
        this.goldDisplay.transform.position = new Vector3(16, 1.5f, -1);
        this.goldDisplay.Text = "!#y#!" + textManager.GetText("Kingdom_gold_display") + KingdomManager.kingdom.Gold;
        goldBacking = BackgroundPanel.CreateNew((0.5f) + textManager.StringWidth(goldDisplay.Text, goldDisplay.Font), goldDisplay.Height + 0.5f);
        AddChild(goldBacking);
        goldBacking.transform.localPosition = new Vector3(15.75f, 0.65f, -0.9f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The refreshed gold text is built from the label and the current gold only, without the
        // !#y#! prefix that PopulatePanel added.
        this.goldDisplay.Text = textManager.GetText("Kingdom_gold_display") + KingdomManager.kingdom.Gold;
        // The backings are rebuilt through SetBackground with the new text widths, so they keep
        // fitting as the gold amount or the name length changes.
        goldBacking.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), (0.5f) + textManager.StringWidth(goldDisplay.Text, goldDisplay.Font), goldDisplay.Height + 0.5f);

        this.profileName.Text = textManager.GetText("Kingdom_profile") + InfoCarrier.GetInfoCarrier().ProfileName;
        profileBacking.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), (0.5f) + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);

        loadButton.transform.localPosition = new Vector3(4 + textManager.StringWidth(profileName.Text, profileName.Font), Height - 1.5f, -0.5f);

        // The demo check runs after the normal update and overrides the profile text, its backing
        // and the load button's position.
        if(KingdomManager.demoMode)
        {
            this.profileName.Text = textManager.GetText("Kingdom_profile") + "Demo";
            profileBacking.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), (0.5f) + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
            loadButton.transform.localPosition = new Vector3(100, 100, 1);
        }
    }
}
