/*
 * Describes either a single puzzle or a pack of puzzles. A single puzzle sets a dungeon and the
 * class and race types the player uses, while a pack fills the child list and carries a gold
 * reward or a reward item. DoCompletion pays that reward by posting a quest toast, an optional
 * notice, the item and the gold as events. While the info carrier is loading it skips all of these
 * except recording the item type in the quest item pool.
 */
using System.Collections.Generic;

public class PuzzleBase
{
    protected List<PuzzleBase> puzzles;
    protected DungeonBuilderBase dungeon;
    protected System.Type classChoice;
    protected System.Type raceChoice;
    protected bool isComplete;
    protected string name;
    protected string description;
    protected int reward;
    protected InventoryItem rewardItem;

    /// <summary>
    /// These defaults are no children, no dungeon, the fighter class and the human race. Subclass
    /// constructors run after this one, so what they assign replaces these values.
    /// </summary>
    public PuzzleBase()
    {
        puzzles = new List<PuzzleBase>();
        dungeon = null;
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        isComplete = false;
    }

    public List<PuzzleBase> PuzzleList
    {
        get { return puzzles; }
    }

    public string Name
    {
        get { return name; }
    }

    public string Description
    {
        get { return description; }
    }

    public DungeonBuilderBase Dungeon
    {
        get { return dungeon; }
    }

    public System.Type RaceChoice
    {
        get { return raceChoice; }
    }

    public System.Type ClassChoice
    {
        get { return classChoice; }
    }

    public bool IsComplete
    {
        get { return isComplete; }
        set { isComplete = value; }
    }

    public int Reward
    {
        get { return reward; }
        set { reward = value; }
    }

    public InventoryItem RewardItem
    {
        get { return rewardItem; }
        set { rewardItem = value; }
    }

    public void DoCompletion()
    {
        // With a reward of 0 and no item, which is what the single-puzzle constructors leave,
        // nothing happens.
        if (reward > 0 || rewardItem != null)
        {
            if(!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, (List<ToastInfoPanelBase>)null)));

                // The flag stays true only when none of the five listed building types is in the
                // kingdom and an item is set, and only then is the notice text toasted.
                bool shopExists = true;
                foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
                {
                    if (b.GetType() == typeof(AdventurersGuild_lvl2) || b.GetType() == typeof(AdventurersGuild_lvl3) ||
                        b.GetType() == typeof(Bazaar_lvl1) || b.GetType() == typeof(Bazaar_lvl2) || b.GetType() == typeof(Bazaar_lvl3))
                    {
                        shopExists = false;
                    }
                }

                if (rewardItem == null)
                {
                    shopExists = false;
                }

                if (shopExists)
                {
                    string shopNoticeText = TextManager.getTextManager().GetText("Quest_RewardItem_NoShops");
                    EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(shopNoticeText, null)));
                }
            }

            if (rewardItem != null)
            {
                // The Contains check keeps each item type in the pool at most once, and this step
                // runs even while loading.
                if (!InfoCarrier.GetInfoCarrier().QuestItemPool.Contains(rewardItem.GetType()))
                {
                    InfoCarrier.GetInfoCarrier().QuestItemPool.Add(rewardItem.GetType());
                }

                if (!InfoCarrier.GetInfoCarrier().IsLoading)
                {
                    InfoCarrier.GetInfoCarrier().LootData.loot.Add(rewardItem);
                    EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
                }
            }

            if(!InfoCarrier.GetInfoCarrier().IsLoading)
            {
                // The gold event is posted even when the reward is 0 and only an item is given.
                EventManager.AddEvent(new AddKingdomGoldEvent(reward));
            }
        }
    }
}
