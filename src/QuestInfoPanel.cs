// Type: QuestInfoPanel
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestInfoPanel : InfoPanelBase
{
    public List<Type> classTypes;
    public List<SpriteBase> classImages;
    public List<ButtonBase> dungeonButtons;
    public List<ButtonBase> classButtons;
    public TextMeshBase detailDungeonText;
    public TextMeshBase detailClassText;
    public List<ButtonBase> raceButtons;
    public TextMeshBase detailRaceText;
    public ButtonBase itemButton;
    public TextMeshBase detailItemText;
    public ButtonBase accoladeButton;
    public TextMeshBase detailBadgeText;
    public ButtonBase customButton;
    public TextMeshBase detailCustomText;
    public QuestBase quest;
    public ButtonBase menuButton;
    public ButtonBase rewardGold;
    public ButtonBase rewardItem;
    public ButtonBase rewardClass;
    public ButtonBase rewardDungeon;
    public TextButton selectButton;
    public TextMeshBase questName;
    public TextMeshBase questDesc;
    public TextMeshBase rewardText;
    public TextMeshBase instructionText;

    /// <summary>
    /// Stores the quest and redraws at once, so callers never need a separate RefreshPanel call
    /// after switching quests.
    /// </summary>
    public void SetQuestInfo(QuestBase _quest)
    {
        this.quest = _quest;
        this.RefreshPanel();
    }

    /// <summary>
    /// Runs the base setup first and then sets RemoveOn to Never, so this value replaces whatever
    /// the base assigned.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Attaches the panel to a fresh GameObject, then builds its children before the first refresh.
    /// The order matters because RefreshPanel reads questName, the detail texts and the reward
    /// buttons, which exist only after PopulatePanel. Since quest is still null here, this first
    /// refresh only runs the base refresh.
    /// </summary>
    public static QuestInfoPanel CreateNew()
    {
        QuestInfoPanel progressInfoPanel = (QuestInfoPanel) new GameObject().AddComponent(typeof (QuestInfoPanel));
        progressInfoPanel.PopulatePanel();
        progressInfoPanel.RefreshPanel();
        return progressInfoPanel;
    }

    /// <summary>
    /// Creates every fixed child once, with placeholder text that RefreshPanel later replaces or
    /// hides. Text blocks stack downward: each one's y is the previous block's y minus that block's
    /// Height minus margin. The dungeon, class and race button lists start empty because their
    /// buttons are made lazily during refresh.
    /// </summary>
    protected override void PopulatePanel()
    {
        this.SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0.0f, 0.0f, 128f, 128f), 6.64f, 19f);
        this.transform.localPosition = new Vector3(20f, 0.0f, 0.0f);
        float margin = 0.2f;
        // Placed at y = Height, the top edge of the panel, so it sits above the quest name, which
        // starts margin lower.
        this.menuButton = (ButtonBase) TextButton.CreateNew(6.666667f, 1f, "Menu");
        this.AddChild((DDGameObject) this.menuButton);
        this.menuButton.transform.localPosition = new Vector3(0.0f, this.Height, -1f);
        this.menuButton.AddEvent(MouseEventType.mouseClick, typeof (UIShowMenuEvent));
        this.questName = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild((DDGameObject) this.questName);
        this.questName.Text = "Quest Name";
        this.questName.Width = 5.5f;
        // Centres the text horizontally: x = Width/2 - textWidth/2. For example, a 5.5-wide text
        // on a 6.64-wide panel gets x = 3.32 - 2.75 = 0.57.
        this.questName.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.questName.Width / 2.0), this.Height - margin, -0.1f);
        this.questDesc = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.questDesc);
        this.questDesc.Text = "Dungeon Description";
        this.questDesc.Width = 5.5f;
        this.questDesc.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.questDesc.Width / 2.0), this.questName.transform.localPosition.y - this.questName.Height - margin, -0.1f);
        this.instructionText = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild((DDGameObject) this.instructionText);
        this.instructionText.Text = "Details";
        this.instructionText.Width = 5.5f;
        // Detail lines are indented by two margins (x = 0.4) rather than centred, and the goal
        // buttons below them reuse that x.
        this.instructionText.transform.localPosition = new Vector3(margin + margin, this.questDesc.transform.localPosition.y - this.questDesc.Height - margin, -0.1f);
        this.detailClassText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.detailClassText);
        this.detailClassText.Text = "Using";
        this.detailClassText.Width = 5.5f;
        this.detailClassText.transform.localPosition = new Vector3(margin + margin, this.instructionText.transform.localPosition.y - this.instructionText.Height - margin, -0.1f);
        this.classButtons = new List<ButtonBase>();
        this.detailDungeonText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.detailDungeonText);
        this.detailDungeonText.Text = "Defeat";
        this.detailDungeonText.Width = 5.5f;
        this.detailDungeonText.transform.localPosition = new Vector3(margin + margin, this.detailClassText.transform.localPosition.y - this.detailClassText.Height - margin, -0.1f);
        this.dungeonButtons = new List<ButtonBase>();
        this.detailRaceText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.detailRaceText);
        this.detailRaceText.Text = "and";
        this.detailRaceText.Width = 5.5f;
        // The race, item, accolade and custom headings all start at the same y under the
        // instruction text. RefreshPanel moves each visible heading to its own slot on the running
        // cursor.
        this.detailRaceText.transform.localPosition = new Vector3(margin + margin, this.instructionText.transform.localPosition.y - this.instructionText.Height - margin, -0.1f);
        this.raceButtons = new List<ButtonBase>();
        this.detailItemText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.detailItemText);
        this.detailItemText.Text = "Retrieve";
        this.detailItemText.Width = 5.5f;
        this.detailItemText.transform.localPosition = new Vector3(margin + margin, this.instructionText.transform.localPosition.y - this.instructionText.Height - margin, -0.1f);
        // Item, accolade and custom buttons start with a blank sprite. RefreshPanel swaps in the
        // real sprite with SetSprites when the quest has that goal.
        this.itemButton = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false));
        this.AddChild((DDGameObject) this.itemButton);
        this.itemButton.transform.localPosition = new Vector3(margin + margin, this.detailItemText.transform.localPosition.y - this.detailItemText.Height - margin - this.itemButton.Height, -0.1f);
        this.detailBadgeText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.detailBadgeText);
        this.detailBadgeText.Text = "Achieve";
        this.detailBadgeText.Width = 5.5f;
        this.detailBadgeText.transform.localPosition = new Vector3(margin + margin, this.instructionText.transform.localPosition.y - this.instructionText.Height - margin, -0.1f);
        this.accoladeButton = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false));
        this.AddChild((DDGameObject) this.accoladeButton);
        this.accoladeButton.transform.localPosition = new Vector3(margin + margin, this.detailBadgeText.transform.localPosition.y - this.detailBadgeText.Height - margin - this.accoladeButton.Height, -0.1f);
        this.detailCustomText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.detailCustomText);
        this.detailCustomText.Text = "Do";
        this.detailCustomText.Width = 5.5f;
        this.detailCustomText.transform.localPosition = new Vector3(margin + margin, this.instructionText.transform.localPosition.y - this.instructionText.Height - margin, -0.1f);
        this.customButton = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false));
        this.AddChild((DDGameObject) this.customButton);
        this.customButton.transform.localPosition = new Vector3(margin + margin, this.detailCustomText.transform.localPosition.y - this.detailCustomText.Height - margin - this.customButton.Height, -0.1f);
        this.rewardText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild((DDGameObject) this.rewardText);
        this.rewardText.Text = "Rewards";
        // The reward heading sits at a fixed y of 5, independent of the text stack above it.
        this.rewardText.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.rewardText.Width / 2.0), 5f, -0.1f);
        SpriteBase _sprite1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1f, 1f);
        this.rewardGold = ButtonBase.CreateNew(1f, 1f, _sprite1);
        this.AddChild((DDGameObject) this.rewardGold);
        // Four reward icons split the width inside the margins into fifths and centre a 1-wide
        // icon on each of the first four division points: x = (Width - 2*margin)/5 * k - 0.5 +
        // margin. For example, with Width 6.64 each fifth is 1.248, so k = 1 gives x = 0.948 and k
        // = 4 gives 4.692. The row's y is 1 unit plus the heading height plus margin below the
        // heading.
        this.rewardGold.transform.localPosition = new Vector3((float) (((double) this.Width - (double) margin - (double) margin) / 5.0 * 1.0 - 0.5) + margin, this.rewardText.transform.localPosition.y - 1f - this.rewardText.Height - margin, -0.1f);
        this.rewardGold.ToolTip = "Gold";
        SpriteBase _sprite2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1f, 1f);
        this.rewardItem = ButtonBase.CreateNew(1f, 1f, _sprite2);
        this.AddChild((DDGameObject) this.rewardItem);
        this.rewardItem.transform.localPosition = new Vector3((float) (((double) this.Width - (double) margin - (double) margin) / 5.0 * 2.0 - 0.5) + margin, this.rewardText.transform.localPosition.y - 1f - this.rewardText.Height - margin, -0.1f);
        this.rewardItem.ToolTip = "Item";
        SpriteBase _sprite3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(22528, 1f, 1f);
        this.rewardClass = ButtonBase.CreateNew(1f, 1f, _sprite3);
        this.AddChild((DDGameObject) this.rewardClass);
        this.rewardClass.transform.localPosition = new Vector3((float) (((double) this.Width - (double) margin - (double) margin) / 5.0 * 3.0 - 0.5) + margin, this.rewardText.transform.localPosition.y - 1f - this.rewardText.Height - margin, -0.1f);
        this.rewardClass.ToolTip = "Class";
        SpriteBase _sprite4 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21504, 1f, 1f);
        this.rewardDungeon = ButtonBase.CreateNew(1f, 1f, _sprite4);
        this.AddChild((DDGameObject) this.rewardDungeon);
        this.rewardDungeon.transform.localPosition = new Vector3((float) (((double) this.Width - (double) margin - (double) margin) / 5.0 * 4.0 - 0.5) + margin, this.rewardText.transform.localPosition.y - 1f - this.rewardText.Height - margin, -0.1f);
        this.rewardDungeon.ToolTip = "Dungeon";
        this.selectButton = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("Kingdom_quest_selectDungeon"));
        this.AddChild((DDGameObject) this.selectButton);
        // Centres the 5-wide button with Width/2 - 2.5, near the bottom edge. A z of -0.2 puts it
        // in front of the other children, which use -0.1.
        this.selectButton.transform.localPosition = new Vector3(this.Width / 2f - 2.5f, 0.2f, -0.2f);
    }

    /// <summary>
    /// Lays out the quest's goals top to bottom. nextY is the running y cursor: each visible section
    /// is placed at nextY and then moves it down by its own height plus the margin, so sections that
    /// are skipped leave no gap.
    /// </summary>
    public override void RefreshPanel()
    {
        // All quest-specific work is inside the null check, so a panel with no quest keeps the
        // texts and buttons from its last refresh, or from PopulatePanel.
        base.RefreshPanel();
        float margin = 0.2f;
        float nextY = 0.0f;
        if (this.quest != null)
        {
            this.questName.Text = this.quest.Name;
            // Title and description are re-placed on every refresh because their Height can change
            // with the new text. The description and the instruction line are positioned relative
            // to the block above them.
            this.questName.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.questName.Width / 2.0), this.Height - margin, -0.1f);
            this.questDesc.Text = this.quest.Description;
            this.questDesc.transform.localPosition = new Vector3((float) ((double) this.Width / 2.0 - (double) this.questDesc.Width / 2.0), this.questName.transform.localPosition.y - this.questName.Height - margin, -0.1f);
            this.instructionText.transform.localPosition = new Vector3(margin + margin, this.questDesc.transform.localPosition.y - this.questDesc.Height - margin, -0.1f);
            // Everything goal-related is first hidden, disabled and parked at z = 50. Each section
            // below then re-enables only what the current quest needs, so pooled buttons left over
            // from an earlier quest with more goals stay out of view.
            this.instructionText.Visible = false;
            foreach (ButtonBase dungeonButton in this.dungeonButtons)
            {
                dungeonButton.ButtonEnabled = false;
                dungeonButton.Visible = false;
                dungeonButton.transform.localPosition = new Vector3(0.0f, 0.0f, 50f);
            }
            foreach (ButtonBase classButton in this.classButtons)
            {
                classButton.ButtonEnabled = false;
                classButton.Visible = false;
                classButton.transform.localPosition = new Vector3(0.0f, 0.0f, 50f);
            }
            foreach (ButtonBase raceButton in this.raceButtons)
            {
                raceButton.ButtonEnabled = false;
                raceButton.Visible = false;
                raceButton.transform.localPosition = new Vector3(0.0f, 0.0f, 50f);
            }
            this.itemButton.ButtonEnabled = false;
            this.itemButton.Visible = false;
            this.itemButton.transform.localPosition = new Vector3(0.0f, 0.0f, 50f);
            this.accoladeButton.ButtonEnabled = false;
            this.accoladeButton.Visible = false;
            this.accoladeButton.transform.localPosition = new Vector3(0.0f, 0.0f, 50f);
            this.customButton.ButtonEnabled = false;
            this.customButton.Visible = false;
            this.customButton.transform.localPosition = new Vector3(0.0f, 0.0f, 50f);
            this.detailDungeonText.Visible = false;
            this.detailClassText.Visible = false;
            this.detailRaceText.Visible = false;
            this.detailItemText.Visible = false;
            this.detailBadgeText.Visible = false;
            this.detailCustomText.Visible = false;
            VictoryQuestBase victoryQuest = this.quest as VictoryQuestBase;
            AccoladeQuestBase accoladeQuest = this.quest as AccoladeQuestBase;
            ItemQuestBase itemQuest = this.quest as ItemQuestBase;
            // The cursor starts just under the hidden instruction line, so the first visible goal
            // section takes the space the instruction text would use.
            nextY = this.instructionText.transform.localPosition.y - this.instructionText.Height - margin;
            // Dungeons to show are the keys of DungeonList plus the single Dungeon field when it
            // is set. If Dungeon is also one of the keys, it appears twice and gets two buttons.
            // This list also decides below whether the select button can be enabled.
            List<Type> typeList = new List<Type>((IEnumerable<Type>) this.quest.DungeonList.Keys);
            if (this.quest.Dungeon != (Type) null)
                typeList.Add(this.quest.Dungeon);
            if (typeList.Count > 0)
            {
                this.detailDungeonText.Visible = true;
                this.detailDungeonText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                nextY = this.detailDungeonText.transform.localPosition.y - this.detailDungeonText.Height - margin;
                // Victory and accolade quests use the victory wording; every other quest type uses
                // the explore wording.
                if (victoryQuest != null || accoladeQuest != null)
                    this.detailDungeonText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Victory_dungeon");
                else
                    this.detailDungeonText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Explore_dungeon");
                int index = 0;
                foreach (Type type in typeList)
                {
                    DungeonBuildingBase dungeonBuildingBase = (DungeonBuildingBase) null;
                    // Linear search for the first kingdom dungeon building of this type. When none
                    // matches, the button keeps an empty tooltip but is still shown.
                    foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
                    {
                        if (dungeon.DungeonType == type)
                        {
                            dungeonBuildingBase = dungeon;
                            break;
                        }
                    }
                    // Creates a pooled button only when the pool is shorter than the current
                    // index; otherwise the existing button is reused. Reused dungeon buttons keep
                    // the sprite they were created with.
                    if (index >= this.dungeonButtons.Count)
                    {
                        SpriteBase _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21504, 1f, 1f);
                        this.dungeonButtons.Add(ButtonBase.CreateNew(1f, 1f, _sprite));
                        this.AddChild((DDGameObject) this.dungeonButtons[index]);
                    }
                    this.dungeonButtons[index].ToolTip = string.Empty;
                    if (dungeonBuildingBase != null)
                    {
                        string text = TextManager.getTextManager().GetText("Dungeon_DifficultyEasy");
                        // The text defaults to Easy and is overridden only for Normal, Hard and
                        // Vicious, so any other rating also reads as Easy.
                        switch (dungeonBuildingBase.Dungeon.DifficultyRating)
                        {
                            case Difficulty.Normal:
                                text = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
                                break;
                            case Difficulty.Hard:
                                text = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
                                break;
                            case Difficulty.Vicious:
                                text = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
                                break;
                        }
                        this.dungeonButtons[index].ToolTip = dungeonBuildingBase.Name + "\n" + text;
                    }
                    this.dungeonButtons[index].ButtonEnabled = true;
                    this.dungeonButtons[index].Visible = true;
                    // Buttons run left to right from the heading's x in steps of 1 + margin: with
                    // x = 0.4 they land at 0.4, 1.6 and 2.8. Each sits 1 unit below the cursor,
                    // matching its 1-unit height.
                    this.dungeonButtons[index].transform.localPosition = new Vector3(this.detailDungeonText.transform.localPosition.x + (float) index * (1f + margin), nextY - 1f, -0.1f);
                    ++index;
                }
                // The cursor drops to the row's y minus margin. It reads button 0, which this loop
                // always placed, since typeList is non-empty here.
                if (this.dungeonButtons.Count > 0)
                    nextY = this.dungeonButtons[0].transform.localPosition.y - margin;
            }
            if (this.quest.raceList.Count > 0)
            {
                bool raceRestricted = false;
                // A single required race found in the kingdom's restricted list hides the whole
                // race section, including its heading. The cursor is then left unchanged.
                foreach (Type race in this.quest.raceList)
                {
                    if (KingdomManager.kingdom.RestrictedRaceClassList.Contains(race))
                    {
                        raceRestricted = true;
                        break;
                    }
                }
                if (!raceRestricted)
                {
                    this.detailRaceText.Visible = true;
                    this.detailRaceText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                    this.detailRaceText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Race_dungeon");
                    nextY = this.detailRaceText.transform.localPosition.y - this.detailRaceText.Height - margin;
                    int index = 0;
                    foreach (Type type in this.quest.raceList)
                    {
                        bool newButton = false;
                        // Builds a throwaway instance of the race only to read its sprite number
                        // and name for the icon and tooltip.
                        PlayerRace playerRace = (PlayerRace) InstanceBuilder.Build(type);
                        SpriteBase _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(playerRace.SpriteNum, 1f, 1f);
                        if (index >= this.raceButtons.Count)
                        {
                            this.raceButtons.Add(ButtonBase.CreateNew(1f, 1f, _sprite));
                            this.AddChild((DDGameObject) this.raceButtons[index]);
                            newButton = true;
                        }
                        // A newly created button already has this sprite; a reused one needs
                        // SetSprites because it may still show an earlier quest's race.
                        if (!newButton)
                            this.raceButtons[index].SetSprites(_sprite);
                        this.raceButtons[index].ButtonEnabled = true;
                        this.raceButtons[index].Visible = true;
                        this.raceButtons[index].ToolTip = playerRace.Name;
                        this.raceButtons[index].transform.localPosition = new Vector3(this.detailRaceText.transform.localPosition.x + (float) index * (1f + margin), nextY - 1f, -0.1f);
                        ++index;
                    }
                    if (this.raceButtons.Count > 0)
                        nextY = this.raceButtons[0].transform.localPosition.y - margin;
                }
            }
            else
                new RaceHuman();
            if (this.quest.classList.Count > 0)
            {
                this.detailClassText.Visible = true;
                this.detailClassText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                this.detailClassText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Class_dungeon");
                nextY = this.detailClassText.transform.localPosition.y - this.detailClassText.Height - margin;
                // Viability is checked against the first dungeon in typeList only. Required
                // classes not viable there are still shown, but disabled.
                List<Type> viableClasses = KingdomManager.questManager.GetViableClasses(this.quest, typeList[0]);
                int index = 0;
                foreach (Type type in this.quest.classList)
                {
                    bool newButton = false;
                    PlayerClass playerClass = (PlayerClass) InstanceBuilder.Build(type);
                    SpriteBase _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(playerClass.SpriteNumber, 1f, 1f);
                    if (index >= this.classButtons.Count)
                    {
                        this.classButtons.Add(ButtonBase.CreateNew(1f, 1f, _sprite));
                        this.AddChild((DDGameObject) this.classButtons[index]);
                        newButton = true;
                    }
                    if (!newButton)
                        this.classButtons[index].SetSprites(_sprite);
                    if (viableClasses.Contains(type))
                        this.classButtons[index].ButtonEnabled = true;
                    else
                        this.classButtons[index].ButtonEnabled = false;
                    this.classButtons[index].Visible = true;
                    this.classButtons[index].ToolTip = playerClass.Name;
                    this.classButtons[index].transform.localPosition = new Vector3(this.detailClassText.transform.localPosition.x + (float) index * (1f + margin), nextY - 1f, -0.1f);
                    ++index;
                }
                if (this.classButtons.Count > 0)
                    nextY = this.classButtons[0].transform.localPosition.y - margin;
            }
            else if (victoryQuest != null && victoryQuest.minClassCount > 1)
            {
                this.detailClassText.Visible = true;
                this.detailClassText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                this.detailClassText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Class_dungeon");
                nextY = this.detailClassText.transform.localPosition.y - this.detailClassText.Height - margin;
                // Gathers the distinct classes from recorded runs of the quest's dungeons that are
                // both a Victory and an Escape. These are the classes already counted toward the
                // requirement.
                List<Type> typeList1 = new List<Type>();
                foreach (Type dungeonType in typeList)
                {
                    DungeonBuildingBase dungeonBuildingBase = (DungeonBuildingBase) null;
                    foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
                    {
                        if (dungeon.DungeonType == dungeonType)
                        {
                            dungeonBuildingBase = dungeon;
                            break;
                        }
                    }
                    if (dungeonBuildingBase != null)
                    {
                        foreach (DungeonRunSaveData dungeonRun in dungeonBuildingBase.DungeonRuns)
                        {
                            if (dungeonRun.Victory && dungeonRun.Escape && !typeList1.Contains(dungeonRun.Class.Type))
                                typeList1.Add(dungeonRun.Class.Type);
                        }
                    }
                }
                // The first slots show already-achieved classes, disabled; the rest show a generic
                // any-class icon, enabled. For example, minClassCount 3 with one recorded class
                // gives slot 0 that class, disabled, and slots 1 and 2 the generic icon, enabled.
                // Achieved classes beyond minClassCount are not shown.
                for (int index = 0; index < victoryQuest.minClassCount; ++index)
                {
                    string _tooltip = string.Empty;
                    bool slotEnabled = false;
                    SpriteBase _sprite;
                    if (index >= typeList1.Count)
                    {
                        _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(23557, 1f, 1f);
                        _tooltip = TextManager.getTextManager().GetText("Kingdom_quest_AnyClass_dungeon");
                        slotEnabled = true;
                    }
                    else
                    {
                        PlayerClass playerClass = (PlayerClass) InstanceBuilder.Build(typeList1[index]);
                        _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(playerClass.SpriteNumber, 1f, 1f);
                        _tooltip = playerClass.Name;
                        slotEnabled = false;
                    }
                    if (index >= this.classButtons.Count)
                    {
                        this.classButtons.Add(ButtonBase.CreateNew(1f, 1f, _sprite));
                        this.AddChild((DDGameObject) this.classButtons[index]);
                    }
                    else
                        this.classButtons[index].SetSprites(_sprite);
                    this.classButtons[index].ButtonEnabled = slotEnabled;
                    this.classButtons[index].Visible = true;
                    this.classButtons[index].ToolTip = _tooltip;
                    this.classButtons[index].transform.localPosition = new Vector3(this.detailClassText.transform.localPosition.x + (float) index * (1f + margin), nextY - 1f, -0.1f);
                }
                if (this.classButtons.Count > 0)
                    nextY = this.classButtons[0].transform.localPosition.y - margin;
            }
            if (this.quest.Accolade != (Type) null)
            {
                this.detailBadgeText.Visible = true;
                this.detailBadgeText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                this.detailBadgeText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Badge_dungeon");
                nextY = this.detailBadgeText.transform.localPosition.y - this.detailBadgeText.Height - margin;
                // The accolade instance supplies the sprite, name and description; the tooltip
                // puts the description on a second line.
                AccoladeBase accoladeBase = (AccoladeBase) InstanceBuilder.Build(this.quest.Accolade);
                SpriteBase _sprite = accoladeBase.GetSprite();
                // Unity's overloaded equality also treats a destroyed button as null, so a missing
                // or destroyed button is recreated here instead of being updated.
                if ((UnityEngine.Object) this.accoladeButton == (UnityEngine.Object) null)
                {
                    this.accoladeButton = ButtonBase.CreateNew(1f, 1f, _sprite);
                    this.AddChild((DDGameObject) this.accoladeButton);
                }
                else
                    this.accoladeButton.SetSprites(_sprite);
                this.accoladeButton.ButtonEnabled = true;
                this.accoladeButton.Visible = true;
                this.accoladeButton.ToolTip = accoladeBase.Name + "\n" + accoladeBase.Description;
                this.accoladeButton.transform.localPosition = new Vector3(this.detailBadgeText.transform.localPosition.x, nextY - 1f, -0.1f);
                // The accolade, item and custom sections each hold a single button, so the cursor
                // moves straight to that button's y minus margin.
                nextY = this.accoladeButton.transform.localPosition.y - margin;
            }
            if (this.quest.Item != (Type) null)
            {
                this.detailItemText.Visible = true;
                this.detailItemText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                this.detailItemText.Text = TextManager.getTextManager().GetText("Kingdom_quest_Item_dungeon");
                nextY = this.detailItemText.transform.localPosition.y - this.detailItemText.Height - margin;
                InventoryItem inventoryItem = (InventoryItem) InstanceBuilder.Build(this.quest.Item);
                SpriteBase _sprite = inventoryItem.CreateSprite(1f, 1f);
                if ((UnityEngine.Object) this.itemButton == (UnityEngine.Object) null)
                {
                    this.itemButton = ButtonBase.CreateNew(1f, 1f, _sprite);
                    this.AddChild((DDGameObject) this.itemButton);
                }
                else
                    this.itemButton.SetSprites(_sprite);
                this.itemButton.ButtonEnabled = true;
                this.itemButton.Visible = true;
                this.itemButton.ToolTip = inventoryItem.Name;
                this.itemButton.transform.localPosition = new Vector3(this.detailItemText.transform.localPosition.x, nextY - 1f, -0.1f);
                nextY = this.itemButton.transform.localPosition.y - margin;
            }
            // The quest marks "no custom goal" with the exact string "NONE". Any other value,
            // including an empty string, shows the custom section with that header text.
            if (this.quest.InfoHeader != "NONE")
            {
                this.detailCustomText.Visible = true;
                this.detailCustomText.transform.localPosition = new Vector3(margin + margin, nextY, -0.1f);
                this.detailCustomText.Text = this.quest.InfoHeader;
                nextY = this.detailCustomText.transform.localPosition.y - this.detailCustomText.Height - margin;
                SpriteBase _sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.quest.InfoSpriteNum, 1f, 1f);
                if ((UnityEngine.Object) this.customButton == (UnityEngine.Object) null)
                {
                    this.customButton = ButtonBase.CreateNew(1f, 1f, _sprite);
                    this.AddChild((DDGameObject) this.customButton);
                }
                else
                    this.customButton.SetSprites(_sprite);
                this.customButton.ButtonEnabled = true;
                this.customButton.Visible = true;
                this.customButton.ToolTip = this.quest.InfoTooltip;
                this.customButton.transform.localPosition = new Vector3(this.detailCustomText.transform.localPosition.x, nextY - 1f, -0.1f);
                nextY = this.customButton.transform.localPosition.y - margin;
            }
            // Every reward icon is hidden first. Only the gold and item icons can be turned back
            // on below, so the class and dungeon reward icons stay hidden after a refresh.
            this.rewardGold.ButtonEnabled = false;
            this.rewardGold.Visible = false;
            this.rewardItem.ButtonEnabled = false;
            this.rewardItem.Visible = false;
            this.rewardClass.ButtonEnabled = false;
            this.rewardClass.Visible = false;
            this.rewardDungeon.ButtonEnabled = false;
            this.rewardDungeon.Visible = false;
            if (this.quest.Reward > 0)
            {
                this.rewardGold.ButtonEnabled = true;
                this.rewardGold.Visible = true;
                // The tooltip shows the amount followed by " gold", for example 150 becomes "150
                // gold".
                this.rewardGold.ToolTip = this.quest.Reward.ToString() + " gold";
            }
            if (this.quest.RewardItem != null)
            {
                this.rewardItem.ButtonEnabled = true;
                this.rewardItem.Visible = true;
                // The item icon's sprite is replaced with one made from the reward item itself, so
                // the placeholder sprite from PopulatePanel shows only until the first item
                // reward.
                this.rewardItem.SetSprites(this.quest.RewardItem.CreateSprite(1f, 1f));
                this.rewardItem.ToolTip = this.quest.RewardItem.Name;
            }
            // raceAvailable is true when some building offers one of the required races, either
            // directly or as a key of a race-class pairing. With no race requirement it is always
            // true.
            bool raceAvailable = false;
            if (this.quest.raceList.Count > 0)
            {
                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    foreach (Type current in this.quest.raceList)
                    {
                        if (building.RaceTypes.Contains(current))
                        {
                            raceAvailable = true;
                            break;
                        }
                        if (building.RaceClassTypes.ContainsKey(current))
                        {
                            raceAvailable = true;
                            break;
                        }
                    }
                }
            }
            else
                raceAvailable = true;
            // Required classes count as available when any building offers one of them, either
            // directly or as a value of its race-class pairing. The check uses the classes viable
            // in the first viable dungeon; when that dungeon is null, it falls back to the quest's
            // whole class list. With no class requirement, the flag is simply true.
            bool classAvailable = false;
            if (this.quest.classList.Count > 0)
            {
                Type dungeon = KingdomManager.questManager.GetViableDungeons(this.quest)[0];
                List<Type> typeList1 = !(dungeon != (Type) null) ? this.quest.classList : KingdomManager.questManager.GetViableClasses(this.quest, dungeon);
                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    foreach (Type current in typeList1)
                    {
                        if (building.ClassTypes.Contains(current))
                        {
                            classAvailable = true;
                            break;
                        }
                        if (building.RaceClassTypes.ContainsValue(current))
                        {
                            classAvailable = true;
                            break;
                        }
                    }
                }
            }
            else
                classAvailable = true;
            // Handlers are cleared before adding, so repeated refreshes do not stack several
            // SetQuestEvent handlers, and a previously shown quest cannot stay bound to the
            // button.
            this.selectButton.ClearAllEvents();
            if (raceAvailable && classAvailable)
            {
                this.selectButton.AddEvent(MouseEventType.mouseClick, typeof (SetQuestEvent), (object) this.quest, (object) this.quest.Name);
                this.selectButton.ButtonEnabled = true;
            }
            else
                this.selectButton.ButtonEnabled = false;
            // This check runs last, so a quest with no dungeon keeps the button disabled even when
            // races and classes are available.
            if (typeList.Count <= 0)
                this.selectButton.ButtonEnabled = false;
        }
    }
}
