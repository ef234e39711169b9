/*
 * Scene bootstrap: Awake creates the render, event, mouse-follower, player, grid, interface,
 * animation, sound and quest components, and publishes most of them through static fields for
 * global access. It then registers the scene's event handlers and queues the startup events.
 * Settings carried between scenes are read from a GameObject named "InfoCarrier", which must
 * already exist in the scene. The order matters: the EventManager is added before any AddHandler
 * or AddEvent call, since those drop their input until its Awake has built the buffers, and the
 * player is set up before the welcome text reads its race and class.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    static public GridManager gridManager;
    static public EventManager eventManager;
    static public InterfaceManager interfaceManager;
    static public PlayerObject player;
    static public MouseFollower mouseFollower;
    static public QuestManager questManager;

    static public InfoCarrier infoCarrier;
    static public AnimationManager animationManager;
    static public SoundManager soundManager;
    static public DungeonBuilderBase dungeon;

    void Awake()
    {
        // Initialize the info carrier that cements the settings of game type, player type, and number of games
        infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));

        //--- Initialize the rendermanager
        new GameObject(){name="RenderManager"}.AddComponent(typeof(RenderManager));
        //--- Initialize the event manager
        eventManager = (EventManager)(new GameObject() { name = "EventManager" }).AddComponent("EventManager");
        // AddComponent on a new, active object runs EventManager.Awake immediately, so the handler
        // buffer already exists at this point.
        EventManager.AddHandler(new GameHandler());
        //--Initialize the mouse follower
        mouseFollower = (MouseFollower)(new GameObject() { name = "MouseFollower" }).AddComponent("MouseFollower");

        //Making the hero
        player = (PlayerObject)(new GameObject() { name = "Player" }).AddComponent("PlayerObject");

        // The carrier's class and race choices are built into instances and cast; a built object
        // of another type would throw InvalidCastException here.
        PlayerClass pClass = (PlayerClass)InstanceBuilder.Build(infoCarrier.ClassChoice);
        PlayerRace pRace = (PlayerRace)InstanceBuilder.Build(infoCarrier.RaceChoice);
        player.SetupPlayer(pRace, pClass);

        //Making Managers
        gridManager = (GridManager)(new GameObject() { name = "GridManager" }).AddComponent("GridManager");

        GameObject uiManager = new GameObject();
        uiManager.name = "InterfaceManager";
        interfaceManager = (InterfaceManager)(uiManager.AddComponent("InterfaceManager"));

        GameObject animMan = new GameObject();
        animMan.name = "Animation Manager";
        animationManager = (AnimationManager)animMan.AddComponent(typeof(AnimationManager));																//Initalize the animation manager
    
        GameObject soundMan = new GameObject();
        soundMan.name = "Sound Manager";
        soundManager = (SoundManager)animMan.AddComponent(typeof(SoundManager)); 
        
        GameObject questsObject = new GameObject();
        questsObject.name = "QuestManager";
        questManager = (QuestManager)uiManager.AddComponent(typeof(QuestManager));
        questManager.SetupDungeonQuests(infoCarrier.QuestData);

        infoCarrier.IgnoreSaveFail = true;

        //**** Welcome msg
        if(infoCarrier.Dungeon == typeof(StartingDungeon01) || infoCarrier.Dungeon == typeof(StartingDungeon02) || infoCarrier.Dungeon == typeof(StartingDungeon03))
        {

        // The message joins localised blurbs with the player's race and class names and
        // descriptions; the "!#...#!" markers are passed into the text unchanged.
        string welcomeMsg = TextManager.getTextManager().GetText("DungeonStarterHints_Blurb01") + "!#a#!" + player.Race.Name + " " + player.Class.Name + 
            "\n\n!#w#!" + player.Race.Description + "\n\n" + TextManager.getTextManager().GetText("DungeonStarterHints_Blurb02") + "\n\n" + player.Class.Description;

        // The handlers registered further down are still merged before this event is dispatched,
        // because EventManager.Update runs UpdateHandlers ahead of every event.
        EventManager.AddEvent(new UIShowMessageEvent(welcomeMsg));
        }

        //Game events for scene
        EventManager.AddHandler(new StatsHandler());
        EventManager.AddHandler(new ThoughtBubbleHandler());

        EventManager.AddHandler(new CodexHandler());
        // In demo mode DungeonSaveLoadHandler is never registered, so its event types get no
        // handling from it.
        if (!infoCarrier.DemoMode)
        {
            EventManager.AddHandler(new DungeonSaveLoadHandler());
        }

        // Before the first Update, AddEvent appends in call order, so this volume event follows
        // any welcome message.
        EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
    }

    void Update()
    {
    }
}
