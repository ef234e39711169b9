/*
 * Builds a hidden popup that compares a local save with an online save and lets the player keep
 * the local one or load the online one. CreateNew stores both saves before PopulatePanel, because
 * the button events bind the saves' profile names and order stamp when they are created.
 * RefreshPanel scans each save's KingdomBuilderList for the last building, visible quest and
 * locker item, and writes the gold and those names into two columns. If all four values match, it
 * queues the keep-local save and a close without ever showing the panel. Otherwise it moves the
 * panel into view and registers it as a popup.
 */
using UnityEngine;

public class CompareSavesPanel : InfoPanelBase
{
    public TextMeshBase headerText;
    public TextMeshBase currentSaveText;
    public TextMeshBase onlineSaveText;
    public TextButton useCurrentButton;
    public TextButton loadOnlineButton;

    public SaveData currentSave;
    public SaveData onlineSave;

    protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// The panel is never removed automatically; it is only closed by the UIClosePanelEvent
		// queued from a button or from RefreshPanel.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static CompareSavesPanel CreateNew(SaveData _currentSave, SaveData _onlineSave)
	{
		GameObject gameObject = new GameObject();
		// The fields must be assigned before PopulatePanel runs, because PopulatePanel reads
		// currentSave.profileName and onlineSave.orderStamp and passes them to the button events.
		CompareSavesPanel component = gameObject.AddComponent(typeof(CompareSavesPanel)) as CompareSavesPanel;
		
        component.currentSave = _currentSave;
        component.onlineSave = _onlineSave;

		component.PopulatePanel();
        // It is hidden before RefreshPanel, which either closes it unseen or makes it visible.
        component.Visible = false; //stay hidden until we need it

		component.RefreshPanel();
		
		return component;
	}

    protected override void PopulatePanel()
	{
        SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18f, 12f);

		// A y of -100 keeps the panel off view. RefreshPanel moves it to y 4 only when the saves
		// differ.
		transform.position = new Vector3(1, -100, transform.position.z);
		
		headerText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(headerText);
		headerText.Width = 16;
		headerText.Text = textManager.GetText("System_CompareSaves_Header");
		headerText.transform.localPosition = new Vector3(Width / 2 - headerText.Width / 2, Height - 0.2f, -1);

		//sub labels
		currentSaveText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(currentSaveText);
		currentSaveText.transform.localPosition = new Vector3(0.4f, headerText.transform.localPosition.y - headerText.Height - 0.5f, -1);
		currentSaveText.Width = 7.6f;
		currentSaveText.Text = "Local Save:";
		
		onlineSaveText = TextMeshBase.CreateNew("fonts/Arial 24");
		AddChild(onlineSaveText);
		onlineSaveText.transform.localPosition = new Vector3(9.4f, headerText.transform.localPosition.y - headerText.Height - 0.5f, -1);
		onlineSaveText.Width = 7.6f;
		onlineSaveText.Text = "Online Save:";

		//Buttons
		useCurrentButton = TextButton.CreateNew(6f, 1, textManager.GetText("System_CompareSaves_Local"));
        AddChild(useCurrentButton);
		useCurrentButton.transform.localPosition = new Vector3(1.5f,1,-1);
		// The local save is written with the online save's order stamp plus two. For example, an
		// online stamp of 10 gives 12.
		useCurrentButton.AddEvent(MouseEventType.mouseClick,typeof(SaveKingdomOutOfOrderEvent), currentSave.profileName, onlineSave.orderStamp+2);
		useCurrentButton.AddEvent(MouseEventType.mouseClick,typeof(UIClosePanelEvent), this);
		
		loadOnlineButton = TextButton.CreateNew(6f, 1, textManager.GetText("System_CompareSaves_Online"));
        AddChild(loadOnlineButton);
		loadOnlineButton.transform.localPosition = new Vector3(10.5f,1,-1);
		loadOnlineButton.AddEvent(MouseEventType.mouseClick,typeof(LoadAlternateSaveEvent), onlineSave.profileName, onlineSave);
		loadOnlineButton.AddEvent(MouseEventType.mouseClick,typeof(UIClosePanelEvent), this);
    }

    public override void RefreshPanel()
	{
		base.RefreshPanel();

        int currentGold = currentSave.KingdomGold;
        int onlineGold = onlineSave.KingdomGold;

		//build our current extra list
        TypeWrapper currentBuilding = new TypeWrapper();
        TypeWrapper onlineBuilding = new TypeWrapper();

        TypeWrapper currentQuest = new TypeWrapper();
        TypeWrapper onlineQuest = new TypeWrapper();

		TypeWrapper currentItem = new TypeWrapper();
		TypeWrapper onlineItem = new TypeWrapper();

		string currentBuildingName = textManager.GetText("System_CompareSaves_None");
		string currentQuestName = textManager.GetText("System_CompareSaves_None");
		string currentItemName = textManager.GetText("System_CompareSaves_None");

		string onlineBuildingName = textManager.GetText("System_CompareSaves_None");
		string onlineQuestName = textManager.GetText("System_CompareSaves_None");
		string onlineItemName = textManager.GetText("System_CompareSaves_None");

		// Each match overwrites the previous one, so the last matching event in the list wins. A
		// quest's name is only taken when its built instance is non-null and not Hidden, so a
		// later hidden quest leaves the earlier visible name in place.
		foreach(GameEvent currentEvent in currentSave.KingdomBuilderList)
		{
			if (currentEvent.GetType() == typeof(BuildingSpawnEvent))
				currentBuilding = ((BuildingSpawnEvent)currentEvent).BuildingType;
			
            if (currentEvent.GetType() == typeof(QuestCompleteEvent))
            {
                currentQuest = ((QuestCompleteEvent)currentEvent).QuestType;
                QuestBase questBase = (QuestBase)InstanceBuilder.Build(currentQuest.Type);
                if (questBase != null && !questBase.Hidden)
                    currentQuestName = questBase.Name;
            }
			
			if (currentEvent.GetType() == typeof(LockerAddEvent))
				currentItem = ((LockerAddEvent)currentEvent).NewItemType;
		}

		foreach(GameEvent onlineEvent in onlineSave.KingdomBuilderList)
		{
			if (onlineEvent.GetType() == typeof(BuildingSpawnEvent))
				onlineBuilding = ((BuildingSpawnEvent)onlineEvent).BuildingType;
			
			if (onlineEvent.GetType() == typeof(QuestCompleteEvent))
            {
                onlineQuest = ((QuestCompleteEvent)onlineEvent).QuestType;
                QuestBase questBase = (QuestBase)InstanceBuilder.Build(onlineQuest.Type);
                if (questBase != null && !questBase.Hidden)
                    onlineQuestName = questBase.Name;
            }
			
			if (onlineEvent.GetType() == typeof(LockerAddEvent))
				onlineItem = ((LockerAddEvent)onlineEvent).NewItemType;
		}
		
		// A TypeWrapper with a null Type means no BuildingSpawnEvent was found, so the localized
		// None text stays. A temporary building is built only to read its Name for the "_Title"
		// text key, and Demolish is called on it afterwards.
		if (currentBuilding.Type != null)
		{
			BuildingBase building = (BuildingBase)InstanceBuilder.Build(currentBuilding.Type);
			currentBuildingName = textManager.GetText(building.Name+"_Title");
            building.Demolish();
		}

		if (onlineBuilding.Type != null)
		{
			BuildingBase building = (BuildingBase)InstanceBuilder.Build(onlineBuilding.Type);
			onlineBuildingName = textManager.GetText(building.Name+"_Title");
            building.Demolish();
		}

		if (currentItem.Type != null)
		{
			InventoryItem item = (InventoryItem)InstanceBuilder.Build(currentItem.Type);
			currentItemName = item.Name;
		}
		
		if (onlineItem.Type != null)
		{
			InventoryItem item = (InventoryItem)InstanceBuilder.Build(onlineItem.Type);
			onlineItemName = item.Name;
		}
		

        // The arguments are passed as format items 0 to 4: side label, gold, building name, quest
        // name and item name.
        currentSaveText.Text = string.Format(textManager.GetText("System_CompareSaves_Details"), textManager.GetText("System_CompareSaves_Local"),currentGold,currentBuildingName, currentQuestName, currentItemName);
        onlineSaveText.Text = string.Format(textManager.GetText("System_CompareSaves_Details"), textManager.GetText("System_CompareSaves_Online"),onlineGold, onlineBuildingName, onlineQuestName, onlineItemName);

        //Keep the current save without asking if both saves show the same gold and extras

        if (currentGold == onlineGold &&
            currentItemName == onlineItemName &&
            currentQuestName== onlineQuestName &&
            currentBuildingName == onlineBuildingName)
        {
            // Both events go to the end of the queue, so they run after anything already queued.
            // The local save is stored with the same stamp arithmetic as the Use Local button.
            EventManager.AddEventAtEndOfQueue(new SaveKingdomOutOfOrderEvent(currentSave.profileName, onlineSave.orderStamp + 2));
            EventManager.AddEventAtEndOfQueue(new UIClosePanelEvent(this));
        }
        else
        {
            this.Visible = true;
            // This moves the panel from its off-view y of -100 to y 4 before registering it as a
            // popup.
            transform.position = new Vector3(1, 4, transform.position.z);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));
            
        }
	}

}
