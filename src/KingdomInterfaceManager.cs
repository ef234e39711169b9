using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Kingdom screen manager: switches the map and kingdom panels, places the small info panels and
/// stacks modal panels with toasts always on top.
/// </summary>
public class KingdomInterfaceManager : MonoBehaviour {
  public TextManager textManager;
  //INFO PANELS ON TOP OF EACH OTHER
  private MessagePanel messagePanel;
  private Queue<string> messageQueue;

  //MENU PANELS
  private KingdomPanel kingdomPanel;
  private MainMapPanel mainMapPanel;

  //INFO PANELS TOP_RIGHT (PlayerInfoPanel)
  private ConnectionStatusPanel connStatusPanel;
  private CurrentCharPanel charPanel;
  private DungeonInfoPanel dungeonPanel;
  private QuestInfoPanel questPanel;

  //------PANEL SEMANTICS AND TOP AND LEFT PANELS-------//

  // Rule: when InfoPanels first pop up,
  // nothing needs to change; after that, even if the mouse wiggles a little once,
  // subsequent mouseOvers must be ignored until the mouse has clearly moved elsewhere
  // -- and only check for mouse-over-changes against the top-most panel:
  // i.e. don't check for nor respond to mouse-overs over the background or dimmer,
  // nor ones on the main panel that's now covered
  protected List<InfoPanelBase> mouseBlockingPanels;
  protected SpriteBase fadeCover;
  protected bool fadeOn;

  private void Awake() {
    EventManager.AddHandler(new ToggleGroupHandler());
    EventManager.AddHandler(new MouseOverHandler());

    //Make a queue for in-game start messages
    messageQueue = new Queue<string>();

    mouseBlockingPanels = new List<InfoPanelBase>();

    SetupPanels();
    
  }
  
  private void Update() {
    // If there's empty messageQueue don't call messageQueue
    if (!KingdomManager.toastManager.ShowingToasts && messageQueue.Count >= 1 && messagePanel == null) {
      ShowCurrentMessage();
    }
  }

  public KingdomPanel KingdomPanel {
    get {
      return kingdomPanel;
    }
  }

  public MainMapPanel MainMapPanel {
    get
    {
      return mainMapPanel;
    }
  }

  public ConnectionStatusPanel ConnStatusPanel {
    get
    {
      return connStatusPanel;
    }
  }

  public DungeonInfoPanel DungeonInfoPanel {
    get{
      return dungeonPanel;
    }
  }

  public QuestInfoPanel QuestInfoPanel {
    get {
      return questPanel;
    }
  }



  //Creates the main panels (kingdom, map) and the little info panels (character, dungeon, quest)
  private void SetupPanels() {
    //PLAYER INFO PANELS
    charPanel = CurrentCharPanel.CreateNew();
    charPanel.Visible = true;

    dungeonPanel = DungeonInfoPanel.CreateNew();
    dungeonPanel.Visible = true;

    questPanel = QuestInfoPanel.CreateNew();
    questPanel.Visible = true;
    
    //MAIN PANELS
    kingdomPanel = KingdomPanel.CreateNew();
    kingdomPanel.Visible = true;

    mainMapPanel = MainMapPanel.CreateNew();
    mainMapPanel.Visible = true;

    // SetState needs charPanel and both main panels, so all are created first.
    SetState(KingdomManager.kingdom.CurrentState);
    ShowKingdom();
    ShowPlayerInfoPanel();

    //Add handlers for this level that respond to events
    EventManager.AddHandler(new MapHandler());
    EventManager.AddHandler(new KingdomInterfaceHandler(this));
  }

  /// <summary>
  /// Adds a string to the queue to be called
  /// </summary>
  public void AddMessageToQueue(string _message) {
    messageQueue.Enqueue(_message);
  }

  /// <summary>
  /// Calls a new instance of MessagePanel everytime with the next string in the queue
  /// </summary>
  public void ShowCurrentMessage() {
    messagePanel = MessagePanel.CreateNew(messageQueue.Dequeue());
    messagePanel.RefreshPanel();
    messagePanel.Visible = true;
  }

//Shows the main kingdom screen and hides the info panels
  public void ShowKingdom() {
    
    kingdomPanel.transform.localPosition = new Vector3(0, 0, 0);
    // Hidden panels are parked at y -20, off screen, not disabled.
    mainMapPanel.transform.localPosition = new Vector3(0, -20, 0);
    ShowPlayerInfoPanel();
  }
  //Shows main map
  public void ShowMap() {
    mainMapPanel.transform.localPosition = new Vector3(0, 0, 0);
    kingdomPanel.transform.localPosition = new Vector3(0, -20, 0);
    // All random dungeons are moved off screen first, then at most two are placed below.
    foreach(DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
      if(KingdomManager.kingdom.RandomDungeons.Contains(dungeon)) {
        dungeon.MoveButton(-20, -20);
      }
    }

    EventManager.AddEvent(new HideExtraInfoEvent());

    List<DungeonBuildingBase> tempDungeons = new List<DungeonBuildingBase>();
    tempDungeons.AddRange(KingdomManager.kingdom.RandomDungeons);
    // Picks up to two distinct random dungeons, at (8.5, 8) and (13.5, 9); fewer than two places
    // only those present.
    for(int i = 0; i < 2; i++) {
      if(tempDungeons.Count > 0) {
        int random = UnityEngine.Random.Range(0, tempDungeons.Count);
        tempDungeons[random].MoveButton(8.5f+(i* 5.0f), 8.0f+(i* 1.0f));
        tempDungeons.RemoveAt(random);
      }
    }
  }


  //Sets shell info panels to be visible
  public void ShowPlayerInfoPanel(){
    charPanel.transform.localPosition = new Vector3(20, 0, -2);
    dungeonPanel.transform.localPosition = new Vector3(20, -20, -2);
    questPanel.transform.localPosition = new Vector3(20, -20, -2);
  }
  //Shows the dungeon info panel on the map screen
  public void ShowDungeonInfoPanel(bool _shiftLeft) {
    if (KingdomManager.kingdom.CurrentState == KingdomState.Map) {
      if (!_shiftLeft) {
        charPanel.transform.localPosition = new Vector3(20, -20, -2);
        dungeonPanel.transform.localPosition = new Vector3(20, 0, -2);
        questPanel.transform.localPosition = new Vector3(20, -20, -2);
      }
      else {
        // Shift-left keeps the other panels and places this one left of x 20 by its own width.
        dungeonPanel.transform.localPosition = new Vector3(20 - dungeonPanel.Width, 0, -2);
      }
    }
  }
//Show the quest info panel on the map
  public void ShowQuestInfoPanel(bool _shiftLeft) {
    if (KingdomManager.kingdom.CurrentState == KingdomState.Map) {
      if (!_shiftLeft) {
        questPanel.transform.localPosition = new Vector3(20, 0, -2);
        charPanel.transform.localPosition = new Vector3(20, -20, -2);
        dungeonPanel.transform.localPosition = new Vector3(20, -20, -2);
      }
      else {
        questPanel.transform.localPosition = new Vector3(20 - questPanel.Width, 0, -2);
      }
    }
  }

  //Returns the current character panel
  public CurrentCharPanel GetCurrentCharPanel() {
    return charPanel;
  }

  /// <summary>
  /// When the state of the game is changed, it forces the character panel into a certain mode
  /// kicking off all sorts of crazy.
  /// </summary>
  public void SetState(KingdomState kingdomState) {
    charPanel.Visible = false;
    // The char panel is hidden and parked off screen first; only non-Selling states bring it back.
    charPanel.transform.position = new Vector3(
      charPanel.transform.position.x, -20, -2);
    if (kingdomState == KingdomState.Selling) {
      // Selling fires SellAllEvent and leaves the char panel hidden.
      EventManager.AddEvent(new SellAllEvent());
    } else {
      charPanel.Visible = true;
      charPanel.transform.position = new Vector3(
        charPanel.transform.position.x, 0, -2);
      charPanel.setState(kingdomState);
    }

    if (kingdomState == KingdomState.Map) {
      ShowMap();
    } else {
      ShowKingdom();
    }

  }

  public void RefreshPanels() {
    mainMapPanel.RefreshPanel();
    kingdomPanel.RefreshPanel();
    charPanel.RefreshPanel();
  }

  public void RefreshBuildingPanels() {
    foreach (InfoPanelBase panel in mouseBlockingPanels) {
      if ((panel as BuildingBasePanel) != null) {
        panel.RefreshPanel();
      }
    }
  }

  //Will deal with order panels need to be in, as well as adjusting panel transparency iff they block the mouse
  public void RegisterPanel(InfoPanelBase _blockingPanel) {
    if (!mouseBlockingPanels.Contains(_blockingPanel)) {
      mouseBlockingPanels.Add(_blockingPanel);
    }
    ReorderRegisteredPanels();
  }

  //Removes a panel restacks all of the ones left
  public void UnregisterPanel(InfoPanelBase _panel) {
    if (mouseBlockingPanels.Contains(_panel)) {
      mouseBlockingPanels.Remove(_panel);
    }
    ReorderRegisteredPanels();
  }

  //Renumbers the panels based on a simple assumption: whatever panels are registered
  //lie in front of everything in the background, and stack sequentally closer to the front camera
  private void ReorderRegisteredPanels() {
    // Toasts are moved to the end before depths are given, so they always stack closest to the
    // camera.
    SortRegisteredPanels();

    float currentDepth = -3.5f;

    foreach (InfoPanelBase panel in mouseBlockingPanels) {
      // Every panel is marked behind, then only the last one is marked front.
      panel.IsBehind = true;
      panel.transform.position = new Vector3(panel.transform.position.x, panel.transform.position.y, currentDepth);
      // Spacing here is Thickness + 0.2, e.g. thickness 1 gives -3.5, then -4.7.
      currentDepth -= panel.Thickness + 0.2f;
      //Makes the blocking panels invisible if they need to be
      if (panel.InvisibleWhenBlocked) {
        panel.Visible = false;
      }
    }


    if (mouseBlockingPanels.Count > 0) {
      mouseBlockingPanels[mouseBlockingPanels.Count - 1].IsBehind = false;
      //Turn on the darkening mask if it isn't already
      if (!fadeOn) {
        fadeCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 40, 20);
        fadeCover.SetColor(new Color(1, 1, 1, 0.3f));
        //A box collider to block clicks not over some sprite item
        fadeCover.gameObject.AddComponent(typeof(BoxCollider));
        fadeOn = true;
      }
      //Put it in front of all the sprites
      fadeCover.transform.position = new Vector3(
        -6, 0, mouseBlockingPanels[mouseBlockingPanels.Count - 1].transform.position.z + 0.11f);
      //If the top panel needs to be invisible, force it to recalculate
      if (mouseBlockingPanels[mouseBlockingPanels.Count - 1].InvisibleWhenBlocked) {
        mouseBlockingPanels[mouseBlockingPanels.Count - 1].Visible = true;
      }
    }
    //Otherwise, we're through, and can delete the cover
    else if (fadeOn) {
      fadeCover.Destroy();
      fadeOn = false;
    }
  }
  /// <summary>
  /// Renumbers the panels so that the toasts always end up on top.
  /// </summary>
  private void SortRegisteredPanels() {
    List<InfoPanelBase> toasts = new List<InfoPanelBase>();
    List<InfoPanelBase> notToasts = new List<InfoPanelBase>();
    foreach (InfoPanelBase panel in mouseBlockingPanels) {
      // IsSubclassOf is false for ToastPanelBase itself, so a plain ToastPanelBase sorts with the
      // non-toasts.
      if (panel.GetType().IsSubclassOf(typeof(ToastPanelBase))) {
        toasts.Add(panel);
      } else {
        notToasts.Add(panel);
      }
    }
    mouseBlockingPanels.Clear();
    // Order inside each group is kept, so earlier panels stay further back.
    mouseBlockingPanels.AddRange(notToasts);
    mouseBlockingPanels.AddRange(toasts);
  }

}
