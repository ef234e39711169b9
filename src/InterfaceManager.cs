using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns mouse input on the current grid into click, double-click, right-click and mouse-over
/// events, shows queued messages one at a time, and stacks modal panels behind a dimming cover.
/// </summary>
public class InterfaceManager : MonoBehaviour {
  private int mouseGridX;
  private int mouseGridY;
  private int mouseGridXPrev;
  private int mouseGridYPrev;
  protected float doubleClickCounter;  // seconds until the player's click is no longer considered a double-click (to the same tile)
  protected int mouseDownCounter;      // counts downclicks to ensure correct double-click detection
  private GridPos doubleClickPos;
  private GridPos downClickPos;
  public PathManager pathManager;
  public TextManager textManager;
  protected PlayerInfoPanel infoPanel;
  protected MessagePanel messagePanel;
  protected TabbedPanelStack panelStack;
  protected int predictDamageToPlayer = 0;

  // The rule for panels that may not block the mouse: when they first pop up,
  // nothing needs to change; after that, even if the mouse wiggles a little once,
  // subsequent mouseOvers must be ignored until the mouse has clearly moved elsewhere
  // -- and only check for mouse-over-changes against the top-most panel:
  // i.e. don't check for nor respond to mouse-overs over the background or dimmer,
  // nor ones on the main panel that's now covered
  protected List<InfoPanelBase> mouseBlockingPanels;
  protected SpriteBase fadeCover;
  protected bool fadeOn;
  protected bool manualBlocking = false;

  private Queue<string> messageQueue;

  public int MouseGridX {
    get {
      return mouseGridX;
    }
  }

  public int MouseGridY {
    get {
      return mouseGridY;
    }
  }

  public TabbedPanelStack PanelStack {
    get {
      return panelStack;
    }
  }

  public bool ManualBlocking {
    get {
      return manualBlocking;
    }
    set {
      manualBlocking = value;
    }
  }

  public void Awake() {
    pathManager = new PathManager();

    //Add handlers for this level that respond to events
    EventManager.AddHandler(new InterfaceHandler(this));
    EventManager.AddHandler(new ToggleGroupHandler());
    EventManager.AddHandler(new MouseOverHandler());

    SetupPanels();

    //Make a queue for in-game start messages
    messageQueue = new Queue<string>();

    // init mouseovers blocking
    mouseBlockingPanels = new List<InfoPanelBase>();

    // init double-click control
    doubleClickCounter = 0.0f;
    mouseDownCounter = 0;

    downClickPos = new GridPos();
  }

  public void ResetDoubleClickCounter() {
    doubleClickCounter = 0.0f;
  }
  
  /* Update is called once per frame. Tracks the position of the mouse (which gets sent to other handler
   * classes), handles the updating of the toggle panel and clicking panel buttons*/
  public void Update() {
    // track double click timing
    doubleClickCounter -= Time.deltaTime;
    // Once the window expires the stored position is set off-grid so no tile can match it.
    if (doubleClickCounter <= 0.0f) {
      doubleClickCounter = 0.0f;
      doubleClickPos = new GridPos(-1, -1);  // far off -- can't be doubleclicked
    }

    // Grid input is ignored while any panel blocks the mouse or blocking is forced by
    // ManualBlocking.
    if (mouseBlockingPanels.Count == 0 && !manualBlocking) {
      // Get the mouse position in the "grid" and pass up through events
      Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
      // Floor, not a cast, so positions just left or below the grid give -1 rather than 0.
      mouseGridX = (int)Math.Floor(mousePos.x - GameManager.gridManager.CurrentGrid.transform.position.x);
      mouseGridY = (int)Math.Floor(mousePos.y - GameManager.gridManager.CurrentGrid.transform.position.y);
      GridPos mouseGridPos = new GridPos(mouseGridX, mouseGridY);

      // find doubleclicks
      // DOWN -- store it
      if (Input.GetMouseButtonDown(0)) {
        downClickPos = mouseGridPos;
        mouseDownCounter++;
      }
      // Check whether the player has moved the mouse.  If so, canel any pending click.
      if (mouseGridPos != downClickPos) {
        // downClickPos can never match a clickable grid position; this will disable clicking for this down
        // and prevent grid click propagation until a follow-up up/down
        downClickPos.x = -1;   
      }
      // UP -- check if it's a down-up with no intervening double-click... or a double
      if (Input.GetMouseButtonUp(0) && mouseDownCounter > 0) {
        // mouseDownCounter ignores releases whose press happened while input was blocked.
        mouseDownCounter--;
        // If there's a click or double click to handle, don't add something now
        bool doubleClickPending = false;
        // A click still unprocessed from an earlier frame suppresses a new one, so events do not
        // pile up.
        if (EventManager.GetUnProcessessedEventsByType(typeof(GridClickEvent)).Count > 0) {
          doubleClickPending = true;
        } else if (EventManager.GetUnProcessessedEventsByType(typeof(GridDoubleClickEvent)).Count > 0) {
          doubleClickPending = true;
        }

        if ((!doubleClickPending) && (downClickPos == mouseGridPos)) {
          // A second release on the same tile within 0.5s sends both a click and a double-click,
          // then closes the window so a third click starts over.
          if (doubleClickCounter > 0.0f
            && doubleClickPos.x == mouseGridPos.x && doubleClickPos.y == mouseGridPos.y) {
            EventManager.AddEvent(new GridClickEvent(mouseGridPos));
            EventManager.AddEvent(new GridDoubleClickEvent(mouseGridPos));
            doubleClickCounter = 0.0f;
          }
          else {
            EventManager.AddEvent(new GridClickEvent(mouseGridPos));
            // Opens a 0.5s window for a double-click on this tile.
            doubleClickCounter = 0.5f;
            doubleClickPos = mouseGridPos;
          }
        }
        // finally, QueuePass refresh of grid and mouseover UI
        EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
      }

      // RIGHT button
      if (Input.GetMouseButtonDown(1)) {
        EventManager.AddEvent(new GridRightClickEvent(mouseGridPos));
        // finally, QueuePass refresh of grid and mouseover UI
        EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
      }
      
      // MOVING THE MOUSE AROUND
      if (mouseGridX != mouseGridXPrev || mouseGridY != mouseGridYPrev) {
        if (GameManager.gridManager.CurrentGrid.InBounds(mouseGridPos)) {
          EventManager.AddEvent(new MouseOverGridEvent(mouseGridPos));
        }
        else  {
          //Check if it was from an inventory slot
          GameEventHandler tempHandler = EventManager.GetHandlerByType(typeof(InventoryHandler));
          // Assumes an InventoryHandler is registered; the cast of null yields null and the field
          // access would throw.
          InventorySlot temp = ((InventoryHandler)tempHandler).mouseOverSlot;

          //If it wasn't and it was previously inbounds, send an empty event
          if(temp == null && GameManager.gridManager.CurrentGrid.InBounds(new GridPos(mouseGridXPrev, mouseGridYPrev))){
            EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));
          }
        }
      }
      // Update mouse position for next frame
      mouseGridXPrev = mouseGridX;
      mouseGridYPrev = mouseGridY;

      // TAB

      //Bring up the items tab with tab press
      if(Input.GetKeyDown(KeyCode.Tab)) {
        // Index may run past the last tab; UIChangeTabEvent gets it unwrapped.
        EventManager.AddEvent(new UIChangeTabEvent(panelStack, panelStack.CurrentPanelIndex+1));
      }
      
      GameManager.player.Inventory.FireShortcuts();
    }
    else {
      // just in case
      mouseDownCounter = 0;
    }

    // If there's empty messageQueue don't call messageQueue
    if (messageQueue.Count >= 1 && messagePanel == null) {
      ShowCurrentMessage();
    }

    if (Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.Return)) {
      // the frame the SPACE or RETURN key goes up
      if (mouseBlockingPanels.Count == 0) {
        // in main game mode, interacts with the current panel
        if (panelStack.Count > 0) {
          panelStack.CurrentPanel.PlayerInteract();
        }
      }
      else {
        // Keys go to the bottom-most blocking panel, index 0, not the top one.
        mouseBlockingPanels[0].PlayerInteract();
      }
    }


    if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl)) {
      if (mouseBlockingPanels.Count == 0) {
        // Holding Ctrl opens the god menu and releasing it confirms, only if the menu is at index
        // 0.
        EventManager.AddEvent(new GodMenuShortcutEvent(GameManager.player, true));
      }
    }
    if (Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.RightControl)) {
      if (mouseBlockingPanels.Count > 0) {
        GodMenuPanel godMenu = mouseBlockingPanels[0] as GodMenuPanel;
        if (godMenu != null) {
          godMenu.PlayerInteract();
        }
      }
    }
  }

  

  //Creates the base panels (health, toggles, etc)
  private void SetupPanels() {
    //Create the inventory panel
    panelStack = TabbedPanelStack.CreateNew();
    panelStack.transform.position = new Vector3(20.066668f, 0, -1);

    panelStack.AddPanel(PlayerInventoryPanel.CreateNew(GameManager.player, true), true);

    //New info panel at the top
    infoPanel = PlayerInfoPanel.CreateNew(this, GameManager.player);
    infoPanel.RefreshPanel();
    infoPanel.Visible = true;
    infoPanel.transform.position = new Vector3(20.066668f, 10, -2.5f);



  }

// Adds a string to the queue to be called
  public void AddMessageToQueue(string _message) {
    messageQueue.Enqueue(_message);
  }

  //Calls a new instance of MessagePanel everytime with the next string in the queue
  public void ShowCurrentMessage(){
    // Throws if the queue is empty; callers check Count first.
    messagePanel = MessagePanel.CreateNew(messageQueue.Dequeue());
    messagePanel.RefreshPanel();
    messagePanel.Visible = true;
    // An empty position clears any grid hover under the new message.
    EventManager.AddEvent(new MouseOverGridEvent(new GridPos()));

  }


  //Will deal with order panels need to be in, as well as adjusting panel transparency iff they block the mouse
  public void RegisterPanel(InfoPanelBase _blockingPanel) {
    // Duplicates are ignored, so registering twice does not stack a panel twice.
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
    // Each panel sits 0.5 plus its Thickness closer to the camera than the one before, e.g.
    // thickness 1 gives -5.5, then -7.
    float currentDepth = -5.5f;

    foreach (InfoPanelBase panel in mouseBlockingPanels) {
      panel.transform.position = new Vector3(panel.transform.position.x, panel.transform.position.y, currentDepth);
      currentDepth += -panel.Thickness - 0.5f;
      //Makes the blocking panels invisible if they need to be
      if (panel.InvisibleWhenBlocked) {
        panel.Visible = false;
      }
    }
    

    if (mouseBlockingPanels.Count > 0) {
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
        -6, 0, mouseBlockingPanels[mouseBlockingPanels.Count - 1].transform.position.z + 0.5f);
      //If the top panel needs to be invisible, force it to recalculate
      if (mouseBlockingPanels[mouseBlockingPanels.Count - 1].InvisibleWhenBlocked) {
        // The top panel is re-shown after the loop hid it, so only covered panels stay hidden.
        mouseBlockingPanels[mouseBlockingPanels.Count - 1].Visible = true;
      }
    }
      //Otherwise, we're through, and can delete the cover
    else if (fadeOn) {
      // The cover is created once and destroyed only when the last panel leaves; fadeOn tracks
      // that it exists.
      fadeCover.Destroy();
      fadeOn = false;
    }
  }
}
