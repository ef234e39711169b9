/*
 * Builds and fills a side panel that describes one dungeon building: its name, description,
 * difficulty, bosses, related quests, completion figures, class and badge victory grids, and a
 * select button. PopulatePanel, called once from CreateNew, creates every fixed widget with
 * placeholder text and lays out the class icons and badge icons in two holders that overlap at the
 * same spot. RefreshPanel then rewrites the texts, repositions rows whose heights depend on that
 * text, grows the quest row pool on demand and tints the icons. SetDungeonInfo stores the building
 * and refreshes; while no building is set, RefreshPanel leaves the placeholders untouched. The
 * showBadges flag decides which grid stays in place, and the other holder is slid 10 units along
 * x.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class DungeonInfoPanel : InfoPanelBase
{
    /// <summary>
    /// Class types from KingdomObject.GetFullClassList, index-aligned with classImages so entry i
    /// of one matches entry i of the other; RefreshPanel relies on that pairing for tinting and
    /// visibility.
    /// </summary>
    public List<Type> classTypes;
    public List<ButtonBase> classImages;
    public DDGameObject classHolder;
    /// <summary>
    /// Accolades from KingdomObject.GetFullAccoladeList, index-aligned with accoladeButtons in the
    /// same way.
    /// </summary>
    public List<AccoladeBase> accoladeTypes;
    public List<ButtonBase> accoladeButtons;
    public DDGameObject badgeHolder;
    /// <summary>
    /// Pool of quest rows, with buttons and labels kept in step by index; it starts empty, only
    /// grows during RefreshPanel, and unused rows are hidden rather than destroyed.
    /// </summary>
    public List<ButtonBase> questButtons;
    public List<TextMeshBase> questNames;
    /// <summary>
    /// Building currently shown; it stays null until SetDungeonInfo is called, and RefreshPanel
    /// skips every content update while it is null.
    /// </summary>
    public DungeonBuildingBase dungeonBuilding;

    public ButtonBase menuButton;

    public TextButton selectButton;

    public TextMeshBase dungeonName;

    public TextMeshBase dungeonDesc;
    public TextMeshBase dungeonDifficulty;

    public TextMeshBase classText;
    public TextMeshBase accoladeText;
    public TextMeshBase bossText;
    public TextMeshBase bossListText;
    public TextMeshBase questText;

    public TextMeshBase completionText;
    public TextMeshBase completionDetailText;

    /// <summary>
    /// Created lazily on the first RefreshPanel with a 3-second interval and a
    /// SwitchDungeonInfoEvent, then kept for the panel's lifetime.
    /// </summary>
    public TimerObject classBadgeSwitchTimer;
    /// <summary>
    /// When true the badge grid stays in place and the class grid is moved aside; when false it is
    /// the other way round.
    /// </summary>
    public bool showBadges = true;

    /// <summary>
    /// Runs the base setup first and then sets RemoveOn to Never, so the value chosen by the base
    /// is replaced.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Attaches the panel to a fresh GameObject, builds all child widgets, then refreshes once;
    /// with no building set yet, that first refresh only creates the switch timer and runs the base
    /// refresh.
    /// </summary>
    public static DungeonInfoPanel CreateNew()
    {
        GameObject obj = new GameObject();
        DungeonInfoPanel dungeon = (DungeonInfoPanel)obj.AddComponent(typeof(DungeonInfoPanel));
        dungeon.PopulatePanel();
        dungeon.RefreshPanel();

        return dungeon;
    }

    /// <summary>
    /// Creates every widget once. Text rows are stacked downward from the top edge, each placed at
    /// the previous row's y minus that row's height minus padding, so the order of creation
    /// matters. Both grids start below a heading at y 7.0, and the completion texts are stacked
    /// upward from that same heading.
    /// </summary>
    protected override void PopulatePanel()
    {
        //set the back
        SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 6.64f, 19f);
        //sets the location on screen
        this.transform.localPosition = new Vector3(20, 0, 0);

        // Shared gap, in panel units, between stacked rows and between grid cells.
        float padding = 0.2f;

        menuButton = TextButton.CreateNew(6.6666665f, 1, "Menu");
        this.AddChild(menuButton);
        menuButton.transform.localPosition = new Vector3(0, Height, -1);
        menuButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMenuEvent));

        dungeonName = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild(dungeonName);
        dungeonName.Text = "Dungeon Name";
        dungeonName.Width = 5.5f;
        // Centred horizontally: x is half the panel width minus half the text width, e.g. a width
        // of 6 and a text width of 5.5 give x = 3 - 2.75 = 0.25.
        dungeonName.transform.localPosition = new Vector3((Width / 2) - (dungeonName.Width / 2), Height - padding, -0.1f);

        dungeonDesc = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(dungeonDesc);
        dungeonDesc.Text = "Dungeon Description";
        dungeonDesc.Width = 5.5f;
        // Placed under the name at the name's y minus the name's height minus padding;
        // RefreshPanel repeats this once the real text has changed the heights.
        dungeonDesc.transform.localPosition = new Vector3((Width / 2) - (dungeonDesc.Width / 2), dungeonName.transform.localPosition.y - dungeonName.Height - padding, -0.1f);

        dungeonDifficulty = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(dungeonDifficulty);
        this.dungeonDifficulty.Text = textManager.GetText("Kingdom_map_difficulty");
        dungeonDifficulty.Width = 5.5f;
        // Left-aligned at twice the padding (0.4) instead of centred; the boss and quest rows
        // below use the same margin.
        dungeonDifficulty.transform.localPosition = new Vector3(padding + padding, dungeonDesc.transform.localPosition.y - dungeonDesc.Height - padding, -0.1f);

        bossText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(bossText);
        this.bossText.Text = textManager.GetText("Kingdom_map_bosses");
        bossText.Width = 5f;
        bossText.transform.localPosition = new Vector3(padding + padding, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - padding, -0.1f);

        bossListText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(bossListText);
        bossListText.Text = "Random";
        bossListText.Width = 4f;
        // Starts at the same spot as bossText; RefreshPanel later shifts it right by bossText's
        // width so the heading and the list sit side by side.
        bossListText.transform.localPosition = new Vector3(padding + padding, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - padding, -0.1f);

        questText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(questText);
        this.questText.Text = textManager.GetText("Kingdom_map_quests");
        questText.Width = 5f;
        // Anchored under the boss list, so a longer list pushes the quest heading further down.
        questText.transform.localPosition = new Vector3(padding + padding, bossListText.transform.localPosition.y - bossListText.Height - padding, -0.1f);

        //quest buttons, these are determined on refresh
        questButtons = new List<ButtonBase>();
        questNames = new List<TextMeshBase>();

        //completion and trophies, only on if this has been completed, detailed completion is based on toggle
        completionDetailText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(completionDetailText);
        completionDetailText.Text = "Classes 0/0 | Badges 0/0";
        // The completion block grows upward from the grid heading at y 7.0: the detail text sits
        // one text height plus padding above it, and completionText a further height plus padding
        // above that.
        completionDetailText.transform.localPosition = new Vector3(Width / 2 - completionDetailText.Width / 2, 7.0f + completionDetailText.Height + padding, -0.1f);

        completionText = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild(completionText);
        completionText.Text = "Completion: 0%";
        completionText.transform.localPosition = new Vector3(Width / 2 - completionText.Width / 2, completionDetailText.transform.localPosition.y + completionText.Height + padding, -0.1f);

        classText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(classText);
        classText.Text = textManager.GetText("Kingdom_map_classVictory");
        // The class heading and the badge heading share y 7.0 and overlap; after RefreshPanel only
        // one of them stays visible, depending on showBadges.
        classText.transform.localPosition = new Vector3((Width / 2) - (classText.Width / 2), 7.0f, -0.1f);

        classImages = new List<ButtonBase>();
        classTypes = KingdomObject.GetFullClassList();
        RaceHuman human = new RaceHuman();
        for (int i = 0; i < classTypes.Count; i++)
        {
            // A temporary instance of each class type is built only to read its sprite for the
            // icon and its name for the tooltip.
            PlayerClass chClass = (PlayerClass)InstanceBuilder.Build(classTypes[i]);

            ButtonBase mBtn = ButtonBase.CreateNew(1.0f, 1.0f, chClass.GetSprite());
            // Hovering an icon fires SetDungeonInfoTimerEvent with true and leaving it fires the
            // event with false; the badge icons and the select button get the same pair.
            mBtn.AddEvent(MouseEventType.mouseOver, typeof(SetDungeonInfoTimerEvent), true);
            mBtn.AddEvent(MouseEventType.mouseOut, typeof(SetDungeonInfoTimerEvent), false);
            mBtn.ToolTip = chClass.Name;
            classImages.Add(mBtn);
        }
        // Grid layout: icons run left to right, perRow to a row, for at most maxRows rows, so no
        // more than 20 class icons are added to the holder. E.g. with 1.0 icons and 0.2 padding,
        // index 7 lands in row 1, column 2, at x = 0.4 + 2 * 1.2 = 2.8 and y = start - 1.2 - 1.0.
        float yDown = (classText.transform.localPosition.y - classText.Height) - padding;
        float xAcross;
        int perRow = 5;
        int maxRows = 4;
        padding = 0.2f;
        // Every class icon is parented to this holder, so the whole grid can be shifted at once by
        // moving a single transform.
        classHolder = DDGameObject.CreateNew(10, 10);
        this.AddChild(classHolder);
        classHolder.transform.localPosition = new Vector3(0, 0, 0);
        for (int i = 0; i < maxRows; i++)
        {
            xAcross = padding + padding;
            for (int j = 0; j < perRow; j++)
            {

                // Ends the row as soon as the flat index i * perRow + j passes the last icon,
                // which lets the final row be short.
                if (i * perRow + j >= classImages.Count)
                    break;

                classHolder.AddChild(classImages[i * perRow + j]);
                classImages[i * perRow + j].transform.localPosition = new Vector3(xAcross, yDown - classImages[i * perRow + j].Height, -0.1f);
                xAcross += classImages[i * perRow + j].Width + padding;
            }
            // Each row step uses the height of the row's first icon plus padding.
            yDown -= classImages[i * perRow].Height + padding;
        }

        accoladeText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(accoladeText);
        this.accoladeText.Text = textManager.GetText("Kingdom_map_badgeVictory");
        accoladeText.transform.localPosition = new Vector3((Width / 2) - (accoladeText.Width / 2), 7.0f, -0.1f);

        accoladeButtons = new List<ButtonBase>();
        accoladeTypes = KingdomObject.GetFullAccoladeList();
        foreach (AccoladeBase acc in accoladeTypes)
        {
            // One button per accolade; its tooltip shows the name and the description on two
            // lines.
            ButtonBase mBtn = ButtonBase.CreateNew(1.0f, 1.0f, acc.GetSprite());
            mBtn.AddEvent(MouseEventType.mouseOver, typeof(SetDungeonInfoTimerEvent), true);
            mBtn.AddEvent(MouseEventType.mouseOut, typeof(SetDungeonInfoTimerEvent), false);
            mBtn.ToolTip = acc.Name + "\n" + acc.Description;
            accoladeButtons.Add(mBtn);
        }

        //reuse the vars above, rather than create all new
        yDown = (classText.transform.localPosition.y - classText.Height) - padding;
        perRow = 5;
        // Two rows of five place at most 10 badges; accolades past that still get a button but are
        // not added to the holder or positioned here.
        maxRows = 2;
        padding = 0.2f;
        // Separate holder for the badges, sitting at the panel origin on top of the class holder.
        badgeHolder = DDGameObject.CreateNew(10, 10);
        this.AddChild(badgeHolder);
        badgeHolder.transform.localPosition = new Vector3(0, 0, 0);
        for (int i = 0; i < maxRows; i++)
        {
            xAcross = padding + padding;
            for (int j = 0; j < perRow; j++)
            {

                if (i * perRow + j >= accoladeButtons.Count)
                    break;

                badgeHolder.AddChild(accoladeButtons[i * perRow + j]);
                accoladeButtons[i * perRow + j].transform.localPosition = new Vector3(xAcross, yDown - accoladeButtons[i * perRow + j].Height, -0.1f);
                xAcross += accoladeButtons[i * perRow + j].Width + padding;
            }
            // The badge grid starts from the same y as the class grid because both hang under the
            // shared heading position.
            yDown -= accoladeButtons[i * perRow].Height + padding;
        }

        selectButton = TextButton.CreateNew(4.0f, 1.0f, textManager.GetText("Kingdom_map_selectDungeon"));
        this.AddChild(selectButton);
        // Centred for its 4-unit width: x is half the panel width minus 2.
        selectButton.transform.localPosition = new Vector3((Width / 2) - 2, 0.2f, -0.2f);
    }

    /// <summary>
    /// Rewrites every section for dungeonBuilding in this order: header texts, bosses, quests,
    /// badge and class tints, unlockable classes, grid switch, completion texts, the HideCompletion
    /// override, then the select button rules. Each section's position reads the position and
    /// height of the one above it, and the HideCompletion block has to run after all other
    /// visibility settings in order to override them.
    /// </summary>
    public override void RefreshPanel()
    {
        // The timer is created once and reused on every later refresh.
        if (this.classBadgeSwitchTimer == null)
            this.classBadgeSwitchTimer = TimerObject.CreateNew(3.0f, new SwitchDungeonInfoEvent());

        base.RefreshPanel();

        float padding = 0.2f;

        if (this.dungeonBuilding != null)
        {
            dungeonName.Text = this.dungeonBuilding.Name;
            dungeonName.transform.localPosition = new Vector3((Width / 2) - (dungeonName.Width / 2), Height - padding, -0.1f);
            dungeonDesc.Text = this.dungeonBuilding.Description;
            dungeonDesc.transform.localPosition = new Vector3((Width / 2) - (dungeonDesc.Width / 2), dungeonName.transform.localPosition.y - dungeonName.Height - padding, -0.1f);

            // Easy is the fallback, so any rating other than Normal, Hard or Vicious shows the
            // Easy text.
            string diff = textManager.GetText("Dungeon_DifficultyEasy");
            if (this.dungeonBuilding.Dungeon.DifficultyRating == Difficulty.Normal)
                diff = textManager.GetText("Dungeon_DifficultyNormal");
            else if (this.dungeonBuilding.Dungeon.DifficultyRating == Difficulty.Hard)
                diff = textManager.GetText("Dungeon_DifficultyHard");
            else if (this.dungeonBuilding.Dungeon.DifficultyRating == Difficulty.Vicious)
                diff = textManager.GetText("Dungeon_DifficultyVicious");
            // The difficulty word is appended to the same label that PopulatePanel used as
            // placeholder text.
            dungeonDifficulty.Text = textManager.GetText("Kingdom_map_difficulty") + diff;
            dungeonDifficulty.transform.localPosition = new Vector3(padding + padding, dungeonDesc.transform.localPosition.y - dungeonDesc.Height - padding, -0.1f);
            dungeonDifficulty.Visible = true;

            string bosses = string.Empty;
            // With no listed bosses the list is a single random entry. Every entry ends in a
            // newline, which the Substring below trims.
            if (this.dungeonBuilding.Dungeon.BossTypeList.Count == 0)
            {
                bosses = "!#y#!- " + textManager.GetText("Dungeon_BossRandom") + "\n";
            }
            else
            {
                foreach (Type bt in this.dungeonBuilding.Dungeon.BossTypeList)
                {
                    // Each boss type needs a constructor taking one int; a temporary boss is built
                    // with 10 so its name and drop can be read, and Kill is called on it
                    // afterwards.
                    System.Reflection.ConstructorInfo constructor = bt.GetConstructor(new Type[] { typeof(int) });
                    EnemyBoss boss = (EnemyBoss)constructor.Invoke(new object[] { 10 });
                    bosses += "!#y#!- " + boss.Name + "\n";

                    // The drop is listed only when its ItemType includes the Trophy bit, tested as
                    // a mask.
                    if (boss.DropItem != null && (boss.DropItem.ItemType & InventoryItemType.Trophy) == InventoryItemType.Trophy)
                    {
                        bosses += "!#y#!(" + boss.DropItem.Name + ")\n";
                    }

                    boss.Kill();
                }
                // AddRandom appends a random entry after the named bosses.
                if (this.dungeonBuilding.Dungeon.AddRandom)
                {
                    bosses += "!#y#!- " + textManager.GetText("Dungeon_BossRandom") + "\n";
                }
            }
            // Drops the trailing newline; bosses is never empty at this point because every branch
            // adds at least one line.
            bossListText.Text = bosses.Substring(0, bosses.Length - 1);
            bossText.transform.localPosition = new Vector3(padding + padding, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - padding, -0.1f);
            // The list sits to the right of the heading, offset by bossText's width, on the same
            // y.
            bossListText.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - padding, -0.1f);
            bossText.Visible = true;
            bossListText.Visible = true;
            // The quest heading starts hidden and is shown again only if at least one quest
            // matches below.
            questText.Visible = false;

            questText.transform.localPosition = new Vector3(padding + padding, bossListText.transform.localPosition.y - bossListText.Height - padding, -0.1f);

            //set all else to invisible
            for (int i = 0; i < questNames.Count; i++)
            {

                // Every pooled row is reset here; rows that get reused below are repositioned, so
                // only the unused ones keep this z of 0.1.
                questButtons[i].transform.localPosition = new Vector3(questButtons[i].transform.localPosition.x, questButtons[i].transform.localPosition.y, 0.1f);

                questButtons[i].ButtonEnabled = false;
                questButtons[i].Visible = false;
                questNames[i].Visible = false;
            }
            //now disable or enable the ones we'll use
            int questCounter = 0;
            // Non-hidden current quests are matched to this dungeon. A direct Dungeon match always
            // counts. A DungeonList entry counts unless the quest lists more than one dungeon, is
            // a VictoryQuestBase, and this building's saved runs already satisfy it.
            foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
            {
                if (quest.Hidden)
                    continue;
                bool hasQuest = false;
                if (quest.Dungeon == this.dungeonBuilding.DungeonType)
                {
                    hasQuest = true;
                }
                if (quest.DungeonList.ContainsKey(this.dungeonBuilding.DungeonType))
                {
                    bool alreadyFinishedQuest = false;
                    if (quest.DungeonList.Count > 1)
                    {
                        if (quest is VictoryQuestBase)
                        {
                            VictoryQuestBase victQuest = (VictoryQuestBase)quest;
                            bool hasClasses = false;
                            bool hasRaces = false;
                            bool hasCombo = false;
                            if(victQuest.classList.Count > 0)
                            {
                                hasClasses = true;
                            }
                            if(victQuest.raceList.Count > 0)
                            {
                                hasRaces = true;
                            }
                            List<Type> classesDone = new List<Type>();
                            List<Type> racesDone = new List<Type>();
                            // hasCombo turns true on a run with both Victory and Escape and is
                            // cleared when the run's class or race falls outside a non-empty
                            // required list; it is not reset at the start of each run. While it
                            // holds, the run's class and race are added to sets without
                            // duplicates.
                            foreach(DungeonRunSaveData keep in this.dungeonBuilding.DungeonRuns)
                            {
                                if(keep.Victory && keep.Escape)
                                {
                                    hasCombo = true;
                                }
                                if(hasClasses && !victQuest.classList.Contains(keep.Class.Type))
                                {
                                    //wrong class
                                    hasCombo = false;
                                }
                                if (hasRaces && !victQuest.raceList.Contains(keep.Race.Type))
                                {
                                    //wrong race
                                    hasCombo = false;
                                }
                                if (hasCombo)
                                {
                                    if(hasClasses && !classesDone.Contains(keep.Class.Type))
                                    {
                                        classesDone.Add(keep.Class.Type);
                                    }
                                    if(hasRaces && !racesDone.Contains(keep.Race.Type))
                                    {
                                        racesDone.Add(keep.Race.Type);
                                    }
                                }

                                // Finished once both sets reach the required counts. E.g. required
                                // classes A and B with no races: victorious escaped runs as A and
                                // then B give 2 >= 2 and 0 >= 0. With both lists empty, the first
                                // run alone finishes it, and with no runs the quest stays shown.
                                if(classesDone.Count >= victQuest.classList.Count && racesDone.Count >= victQuest.raceList.Count)
                                {
                                    alreadyFinishedQuest = true;
                                    break;
                                }
                                
                            }

                            
                        }
                    }
                    if (alreadyFinishedQuest == false)
                        hasQuest = true;
                }
                if (hasQuest)
                {
                    questText.Visible = true;
                    // Reuses the pooled row at this index when there is one; otherwise it builds a
                    // new button and label and appends them, so the pool grows to the largest
                    // quest count shown so far.
                    if (questButtons.Count > questCounter)
                    {
                        questButtons[questCounter].ButtonEnabled = true;
                        questButtons[questCounter].Visible = true;
                        questNames[questCounter].Text = quest.Name;
                        questNames[questCounter].Visible = true;
                    }
                    else
                    {
                        // A 5 by 0.7 rectangle given as four corner points and passed to the
                        // button as its mesh, together with a 0.5 by 0.5 sprite.
                        List<Vector3> attackVertices = new List<Vector3>();
                        attackVertices.Add(new Vector3(0.0f, 0.0f, 0.0f));
                        attackVertices.Add(new Vector3(0.0f, 0.7f, 0.0f));
                        attackVertices.Add(new Vector3(5.0f, 0.7f, 0.0f));
                        attackVertices.Add(new Vector3(5.0f, 0.0f, 0.0f));
                        Mesh attackShape = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(attackVertices);

                        ButtonBase mBtn = ButtonBase.CreateNew(0.5f, 0.5f, attackShape,
                            SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 0.5f, 0.5f));

                        this.AddChild(mBtn);
                        questButtons.Add(mBtn);

                        TextMeshBase tbd = TextMeshBase.CreateNew("fonts/Arial 24");
                        this.AddChild(tbd);
                        tbd.Text = quest.Name;
                        questNames.Add(tbd);
                    }

                    // A reused button still carries the previous quest's handlers, so they are
                    // cleared first; click and hover both fire ShowQuestInfoEvent for this quest,
                    // each with its own pair of flags.
                    questButtons[questCounter].ClearAllEvents();
                    questButtons[questCounter].AddEvent(MouseEventType.mouseClick, typeof(ShowQuestInfoEvent), quest, true, false);
                    questButtons[questCounter].AddEvent(MouseEventType.mouseOver, typeof(ShowQuestInfoEvent), quest, false, true);
                    questButtons[questCounter].AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent));
                    // Row n sits n * (questText height + padding) below the first row, which
                    // starts one heading height plus padding under the heading; the button is
                    // lowered by a further amount equal to its own height, while the label is not.
                    questButtons[questCounter].transform.localPosition = new Vector3(padding + padding, questText.transform.localPosition.y - questText.Height - padding
                        - questButtons[questCounter].Height - questCounter * (questText.Height + padding), -0.1f);
                    questNames[questCounter].transform.localPosition = new Vector3(questButtons[questCounter].transform.localPosition.x + questButtons[questCounter].Width + padding,
                        questText.transform.localPosition.y - questText.Height - padding - questCounter * (questText.Height + padding), -0.1f);
                    questCounter++;
                }
            }

            // A badge counts as earned when every bit of its FlagEnum is set in the building's
            // AccoladeVictories; earned badges are drawn opaque white and the rest at 0.2 alpha.
            int accoladesEarned = 0;

            accoladeText.Visible = true;
            AccoladesEnum accTypes = this.dungeonBuilding.AccoladeVictories;
            for (int i = 0;i<accoladeTypes.Count;i++)
            {
                accoladeButtons[i].Visible = true;
                accoladeButtons[i].Color = new Color(1, 1, 1, 0.2f);
                // Puts the holder back at the origin so the showBadges switch below always starts
                // from the same place.
                badgeHolder.transform.localPosition = new Vector3(0,0,0);
                if ((accoladeTypes[i].FlagEnum & accTypes) == accoladeTypes[i].FlagEnum)
                {
                    accoladesEarned++;

                    accoladeButtons[i].Color = Color.white;
                }
            }

            int classesEarned = 0;
            classText.Visible = true;
            for (int i = 0; i < classImages.Count; i++)
            {
                classImages[i].Visible = true;
                classImages[i].Color = new Color(1, 1, 1, 0.2f);
                classHolder.transform.localPosition = new Vector3(0, 0, 0);
                // A class counts as earned when its type is in the building's ClassVictories.
                if (this.dungeonBuilding.ClassVictories.Contains(classTypes[i]))
                {
                    classesEarned++;
                    classImages[i].Color = Color.white;
                }
            }

            //special classes need to be enabled if they have been unlocked here to be gotten
            bool gotHalfDrag = false;
            bool gotVamp = false;
            bool gotGorg = false;
            // Looks for the three unlock quests among the completed quest types. Their class icons
            // are then shown only if the matching quest is complete, which replaces the visibility
            // set above but keeps the earned tint.
            foreach (Type complete in KingdomManager.questManager.CompleteQuests)
            {
                if (complete == typeof(HalfDragonQuest))
                {
                    gotHalfDrag = true;
                }
                else if (complete == typeof(VampireClassQuest))
                {
                    gotVamp = true;
                }
                else if (complete == typeof(GorgonClassQuest))
                {
                    gotGorg = true;
                }
            }

            for (int i = 0;i<classTypes.Count;i++)
            {
                if (classTypes[i] == typeof(ClassHalfDragon))
                {
                    classImages[i].Visible = gotHalfDrag;
                }
                else if (classTypes[i] == typeof(ClassVampire))
                {
                    classImages[i].Visible = gotVamp;
                }
                else if (classTypes[i] == typeof(ClassGorgon))
                {
                    classImages[i].Visible = gotGorg;
                }
            }

            // Hides the heading of the unwanted grid and moves its holder 10 units along x, while
            // the other holder stays at the origin set above.
            if (this.showBadges)
            {
                classText.Visible = false;
                this.classHolder.transform.localPosition = new Vector3(10, 0, 0);
            }
            else
            {
                accoladeText.Visible = false;
                this.badgeHolder.transform.localPosition = new Vector3(10, 0, 0);
            }

            // The detail format receives classes earned, class total, badges earned and badge
            // total; the counts include the unlockable classes even when their icons are hidden.
            int comPerc = this.dungeonBuilding.PercentageComplete;
            completionDetailText.Text = string.Format(textManager.GetText("Kingdom_map_completeDetails"), classesEarned, classTypes.Count, accoladesEarned, accoladeTypes.Count);
            // Anchored to classText, whose y was fixed at 7.0 in PopulatePanel.
            completionDetailText.transform.localPosition = new Vector3((Width / 2 - completionDetailText.Width / 2), classText.transform.localPosition.y + completionDetailText.Height + padding, -0.1f);
            completionText.Text = string.Format(textManager.GetText("Kingdom_map_completePercent"), comPerc);
            completionText.transform.localPosition = new Vector3(Width / 2 - completionText.Width / 2, completionDetailText.transform.localPosition.y + completionText.Height + padding, -0.1f);

            // HideCompletion hides everything except the name, the description, the quest rows and
            // the select button, overriding the visibility set earlier.
            if (this.dungeonBuilding.Dungeon.HideCompletion)
            {
                dungeonDifficulty.Visible = false;
                bossText.Visible = false;
                bossListText.Visible = false;
                questText.Visible = false;
                completionText.Visible = false;
                completionDetailText.Visible = false;
                classText.Visible = false;
                for(int i = 0;i<classImages.Count;i++)
                {
                    classImages[i].Visible = false;
                }
                accoladeText.Visible = false;
                for (int i = 0; i < accoladeButtons.Count; i++)
                {
                    accoladeButtons[i].Visible = false;
                }
            }


            // The events are rebound on every refresh so that the release event carries the
            // current dungeon and name.
            selectButton.ClearAllEvents();
            selectButton.AddEvent(MouseEventType.mouseRelease, typeof(SetDungeonEvent), this.dungeonBuilding.Dungeon, this.dungeonBuilding.Name, false);
            selectButton.AddEvent(MouseEventType.mouseOver, typeof(SetDungeonInfoTimerEvent), true);
            selectButton.AddEvent(MouseEventType.mouseOut, typeof(SetDungeonInfoTimerEvent), false);
            // Select starts out disabled. It is enabled when the dungeon has no ForceQuest, or
            // when the ForceQuest type is among the current quests or the completed quest types.
            selectButton.ButtonEnabled = false;
            if (this.dungeonBuilding.Dungeon.ForceQuest != null)
            {
                QuestBase forceQuest = null;
                foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
                {
                    if (quest.GetType() == this.dungeonBuilding.Dungeon.ForceQuest)
                    {
                        forceQuest = quest;
                        break;
                    }
                }
                if (forceQuest != null)
                {
                    selectButton.ButtonEnabled = true;
                }
                foreach (Type complete in KingdomManager.questManager.CompleteQuests)
                {
                    if (complete == this.dungeonBuilding.Dungeon.ForceQuest)
                    {
                        selectButton.ButtonEnabled = true;
                        break;
                    }
                }
            }
            else
            {
                selectButton.ButtonEnabled = true;
            }
        }
    }
    /// <summary>
    /// Switches the panel to another building and redraws at once; passing null leaves the previous
    /// texts on screen, because RefreshPanel then skips its content block.
    /// </summary>
    public void SetDungeonInfo(DungeonBuildingBase _dungeonBuilding)
    {
        this.dungeonBuilding = _dungeonBuilding;
        this.RefreshPanel();
    }
}
