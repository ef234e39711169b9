/*
 * Holds a quest's goals, display text, flags and list of completion events, all of which
 * subclasses fill in from their constructors. AddHandler builds a handler of questHandlerType,
 * passes it this quest and registers it with EventManager. DoCompletion queues each stored event,
 * records or hands out the reward item, queues gold, unregisters the handler and marks the quest
 * inactive. The toast methods post UI events unless the quest is hidden.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class QuestBase {

	protected Type questHandlerType;
	/// <summary>
	/// Keeps the handler that AddHandler built, so RemoveHandler can unregister that same instance.
	/// </summary>
	private QuestHandlerBase tempHandler;

	// Quest Info
	protected string questInfoHeader = "NONE";
	protected int questInfoSpriteNum;
	protected string questInfoTooltip;
	protected bool hidden;
	public bool prepListBan = true;
	public List<Type> classList = new List<Type>();
	public List<Type> raceList = new List<Type>();
	public List<Type> prepList = new List<Type>();

	// Quest Piece Info
	protected Type item;
	protected Type accolade;
	protected Type dungeonType;
	protected Dictionary<Type, int> dungeonGoal;
	protected List<Type> buildings;
	protected Type regionType;
	protected bool anyOneBuilding;
	protected int reward;
	protected InventoryItem rewardItem;
	protected QuestBuildingBase questBuilding;
	protected Type setPiece;

	/// <summary>
	/// Subclasses that place a quest building overwrite this default position.
	/// </summary>
	protected Vector2 buildingPos = new Vector2(-3, -3);

	// Quest Properties
	protected bool active;
	protected bool selected;//Not currently used anywhere, originally was used to check to see if player had this quest previously selected
	protected bool complete;
	protected bool repeats;

	// Name/Desc
	protected string name;
	protected string description;
	protected string hint;

	// Fire event
	protected List<Type> completionEventTypes;
	/// <summary>
	/// Runs parallel to completionEventTypes: entry i holds the constructor arguments for event
	/// type i.
	/// </summary>
	protected List<object[]> completionEventArgs;

	public QuestBase() {
		completionEventTypes = new List<Type>();
		completionEventArgs = new List<object[]>();
		dungeonGoal = new Dictionary<Type, int>();
		buildings = new List<Type>();
		anyOneBuilding = false;
		complete = false;
		repeats = false;
		selected = true;
		reward = 0;
		name = string.Empty;
		description = string.Empty;
	}

	public int InfoSpriteNum { get { return questInfoSpriteNum; } }
	public string InfoTooltip { get { return questInfoTooltip; } }
	public string InfoHeader { get { return questInfoHeader; } }

	public Type Dungeon { get { return dungeonType; } set { dungeonType = value; } }
	public Dictionary<Type, int> DungeonList { get { return  dungeonGoal; } }
	public List<Type> Buildings { get { return buildings; } set { buildings = value; } }
	public bool AnyOneBuilding { get { return anyOneBuilding; } set { anyOneBuilding = value; } }
	public Type Item { get { return item; } set { item = value; } }
	public Type Accolade { get { return accolade; } set { accolade = value; } }
	public Type SetPiece { get { return setPiece; } }
	public Type RegionType { get { return regionType; } }
	public bool Complete { get {return complete; } set { complete = value;} }
	public int Reward { get { return reward; } set { reward = value; } }
	public InventoryItem RewardItem { get { return rewardItem; } set { rewardItem = value; } }
	public string Name { get {return name; } set { name = value;} }
	public string Description { get {return description; } set { description = value;} }
	public string Hint { get {return hint; } set { hint = value;} }
	public bool Active { get {return active; } set { active = value;} }
	public bool Selected { get {return selected; } set { selected = value;} }
	public bool Hidden { get { return hidden; } set { hidden = value; } }
	public QuestBuildingBase QuestBuilding { get { return questBuilding; } set { questBuilding = value; } }
	public Vector2 BuildingPos { get { return buildingPos; } set { buildingPos = value; } }

	public void AddHandler() {
		// Unregisters any handler left from an earlier call before a new one is built.
		RemoveHandler(); // Just in case something bad happened
		if (questHandlerType != null) {
			// The quest itself is the only constructor argument passed to the handler.
			tempHandler = (QuestHandlerBase) InstanceBuilder.Build(questHandlerType, new object[] {this});
			EventManager.AddHandler(tempHandler);
		}
	}

	public void RemoveHandler() {
		// The handler is removed only while one of the same type is registered; tempHandler is
		// never cleared, so a later call repeats this check.
		if (tempHandler != null && EventManager.GetHandlerByType(tempHandler.GetType()) != null)
			EventManager.RemoveHandler(tempHandler);
	}

	/// <summary>
	/// Callers pass an explicit object[], and params takes it as the argument array itself; for
	/// example, new object[] {typeof(Tavern)} arrives as a one-element array.
	/// </summary>
	public void AddCompletionEvent(Type _eventType, params object[] _args) {
		completionEventTypes.Add(_eventType);
		completionEventArgs.Add(_args);
	}

	/// <summary>
	/// Both lists are cleared together so their indexes stay paired.
	/// </summary>
	public void ClearCompletionEvents() {
		completionEventTypes.Clear();
		completionEventArgs.Clear();
	}

	public void DoCompletion() {
		// While a save is loading, the toast, loot and gold are skipped, but the completion events
		// and the item pool entry are still applied.
		if (!InfoCarrier.GetInfoCarrier().IsLoading)
			DoCompletionToast();

		for (int i = 0; i < completionEventTypes.Count; i++) {
			// Builds each event from its stored type and arguments, in the order they were added.
			GameEvent ge = (GameEvent) InstanceBuilder.Build(completionEventTypes[i], completionEventArgs[i]);
			EventManager.AddEvent(ge);
		}

		if (rewardItem != null) {
			// The reward item's type is recorded only once, and it is recorded even during
			// loading.
			if (!InfoCarrier.GetInfoCarrier().QuestItemPool.Contains(rewardItem.GetType()))
				InfoCarrier.GetInfoCarrier().QuestItemPool.Add(rewardItem.GetType());

			if (!InfoCarrier.GetInfoCarrier().IsLoading) {
				InfoCarrier.GetInfoCarrier().LootData.loot.Add(rewardItem);
				// After the item is added to the loot, an event switching the kingdom to the
				// Selling state is queued.
				EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
			}
		}

		if (!InfoCarrier.GetInfoCarrier().IsLoading)
			EventManager.AddEvent(new AddKingdomGoldEvent(reward));

		// The handler is dropped only after all events and rewards have been queued.
		RemoveHandler();
		active = false;
	}

	// ====================

	public virtual void DoCompletionToast() {
		if (!hidden) {
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, null)));
			
			// Becomes false if any of the five reward-item shop building types is present; for
			// example, a single Bazaar_lvl1 clears it.
			bool hasNoRewardItemShops = true;
			foreach (BuildingBase b in KingdomManager.kingdom.Buildings) {
				if (b.GetType() == typeof(AdventurersGuild_lvl2) || b.GetType() == typeof(AdventurersGuild_lvl3) || 
					b.GetType() == typeof(Bazaar_lvl1) || b.GetType() == typeof(Bazaar_lvl2) || b.GetType() == typeof(Bazaar_lvl3))
					hasNoRewardItemShops = false;
			}

			if (item == null) //If it's not an item quest, skip this
				hasNoRewardItemShops = false;

			// As a result, the no-shop notice appears only for item quests in a kingdom that has
			// none of those shops.
			if (hasNoRewardItemShops) {
				string rewardStr = TextManager.getTextManager().GetText("Quest_RewardItem_NoShops");
				EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(rewardStr, null)));
			}
		}
	}

	/// <summary>
	/// Shows the quest's description in an added-quest toast unless the quest is hidden; subclasses
	/// can override this.
	/// </summary>
	public virtual void DoAdditionToast() {
		if (!hidden) {
			List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
			panels.Add(ToastInfoTextPanel.CreateNew(this.Description));
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, panels)));
		}
	}
	
}
