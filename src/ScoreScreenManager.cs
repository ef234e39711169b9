/*
 * Sets up the end-of-run score screen from the ScoreData and LootData on the existing InfoCarrier.
 * It creates the render, event, animation and sound managers, and zeroes rewards based on the
 * run's outcome. It then builds the stat panels and the exit and restart buttons, and stores a
 * DungeonRunSaveData for the run on the carrier. It also raises the carrier's stored encouragement
 * records wherever this run set a new high and reapplies the master volume.
 */
using UnityEngine;

public class ScoreScreenManager : MonoBehaviour
{
    public static EventManager eventManager;
    public static AnimationManager animationManager;
    public static SoundManager soundManager;
    public static InfoCarrier infoCarrier;
    private ScoreData scoreData;
    private LootData lootData;

    void Awake()
    {
        // An InfoCarrier object must already exist; Find returns null otherwise, and GetComponent
        // on it throws.
        infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
        scoreData = infoCarrier.ScoreData;
        lootData = infoCarrier.LootData;

        new GameObject("RenderManager").AddComponent( typeof( RenderManager ) );

        GameObject eventManagerObject = new GameObject();
        eventManagerObject.name = "EventManager";
        eventManager = (EventManager)eventManagerObject.AddComponent(typeof(EventManager));

        GameObject animationManagerObject = new GameObject();
        animationManagerObject.name = "AnimationManager";
        animationManager = (AnimationManager)eventManagerObject.AddComponent(typeof(AnimationManager));

        GameObject soundManagerObject = new GameObject();
        soundManagerObject.name = "SoundManager";
        soundManager = (SoundManager)eventManagerObject.AddComponent(typeof(SoundManager));


        //Blank the score if survival or victory where false
        if (!scoreData.victory)
        {
            scoreData.accolades.Clear();
        }

        if (!scoreData.survival)
        {
            lootData.gold = 0;
            scoreData.accolades.Clear();
        }

        if (!InfoCarrier.GetInfoCarrier().IsValueDungeon)
        {
            lootData.gold = 0;
            foreach (AccoladeBase accolade in scoreData.accolades)
            {
                accolade.Score = 0;
            }
        }
        

        // Handlers are registered before the panels and buttons that raise events are created.
        AddScoreHandlers();

        MonsterKillStatPanel.CreateNew(scoreData);
        StatsHeadingPanel.CreateNew(scoreData);
        BadgesStatPanel.CreateNew(scoreData);
        MainStatPanel.CreateNew(scoreData);
        GoldStatPanel.CreateNew(lootData, scoreData);
        ClassStatPanel.CreateNew(scoreData);

        TextButton exitRunButton = TextButton.CreateNew( 3f, 1f, "Exit" );
        exitRunButton.Visible = true;
        exitRunButton.transform.position = new Vector3(1f, 2f, -1f);
        exitRunButton.AddEvent(MouseEventType.mouseRelease, typeof(LeaveScoreScreenEvent));

        TextButton restartRunButton = TextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_RestartRun"));
        restartRunButton.Visible = true;
        restartRunButton.transform.position = new Vector3(1f, .5f, -1f);
        restartRunButton.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), true, false);

        // Restart is disabled only when the run both survived and won.
        if (scoreData.survival && scoreData.victory)
        {
            restartRunButton.ButtonEnabled = false;
        }

        //Fill in the extra data
        DungeonRunSaveData newData = new DungeonRunSaveData(InfoCarrier.GetInfoCarrier().RunGuid);
        // The run's GUID goes into the new record and is then cleared from the carrier so it is
        // not used again.
        InfoCarrier.GetInfoCarrier().RunGuid = null;

        newData.Class = new TypeWrapper(infoCarrier.ClassChoice);
        newData.Race = new TypeWrapper(infoCarrier.RaceChoice);
        newData.Escape = scoreData.survival;
        newData.Victory = scoreData.victory;
        newData.Time = scoreData.playTime;
        newData.DungeonType = new TypeWrapper(infoCarrier.Dungeon);

        // Only accolades also present in AvailableAccolades count; for example, with A and B
        // available and A and C earned, Badges holds just A.
        AccoladesEnum accoladeFlags = AccoladesEnum.None;
        foreach (AccoladeBase accolade in scoreData.accolades)
        {
            if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) > 0)
                accoladeFlags |= accolade.FlagEnum;
        }

        newData.Badges = (int)accoladeFlags;

        infoCarrier.DungeonRunData = newData;

        int totalMonsterKills = 0;

        // Adds up the list counts for every key, giving one total across all monster kinds.
        foreach (int key in scoreData.monsterKills.Keys)
        {
            totalMonsterKills += scoreData.monsterKills[key].Count;
        }

        //Encouragements
        UpdateEncouragementData("totalDamageDealt", scoreData.totalDamageDealt);
        UpdateEncouragementData("totalDamageTaken", scoreData.totalDamageTaken);
        UpdateEncouragementData("totalHealthRegen", scoreData.healthRegen);
        UpdateEncouragementData("totalManaSpent", scoreData.numManaSpend);
        UpdateEncouragementData("totalMonsterKills", totalMonsterKills);
        UpdateEncouragementData("totalBonusXP", scoreData.bonusXP);
        UpdateEncouragementData("totalConversionPoints", scoreData.conversionPoints);
        UpdateEncouragementData("bossDamagePercent", scoreData.bossDmgPercent);
        UpdateEncouragementData("totalLevelUps", scoreData.numLevelUps);
        UpdateEncouragementData("totalPiety", scoreData.pietyGained);
        UpdateEncouragementData("totalGoldSpent", scoreData.goldSpent);
        UpdateEncouragementData("totalItemsUsed", scoreData.itemsUsed);

        EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
    }

    private void AddScoreHandlers()
    {
        EventManager.AddHandler(new ScoreScreenHandler());
        EventManager.AddHandler(new MouseOverHandler());
        EventManager.AddHandler(new StatsHandler());
        EventManager.AddHandler(new SystemHandler());
        EventManager.AddHandler(new AnimationHandler());
        EventManager.AddHandler(new SoundHandler());

        if (!infoCarrier.DemoMode)
        {
            // Demo runs skip dungeon saving and loading.
            EventManager.AddHandler(new DungeonSaveLoadHandler());
        }
    }

    /// <summary>
    /// Keeps the highest value seen per key: a stored 50 stays at 50 for 40 and becomes 70 for 70;
    /// a key not yet stored is added with the given value.
    /// </summary>
    public void UpdateEncouragementData(string _key, int _value)
    {
        if (infoCarrier.EncouragementValues.ContainsKey(_key))
        {
            if (_value > infoCarrier.EncouragementValues[_key])
                infoCarrier.EncouragementValues[_key] = _value;
        }
        else
        {
            infoCarrier.EncouragementValues.Add(_key, _value);
        }
    }

    void Update()
    {
    }


}
