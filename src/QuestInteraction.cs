/*
 * A quest giver whose pickup event always opens the quest panel, while the quest's own event type
 * is kept in questEventType for that panel.
 */
using UnityEngine;

public class QuestInteraction : PickupBase
{
	public System.Type questEventType;
	public string description;
	public string verb;
	public bool firstTime = true;

	public QuestInteraction(System.Type _questEventType, string _spritePath, string _description, string _verb)
	{
		Debug.Log("--Creating quest interaction");
		spriteName = _spritePath;
		pickupEventType = typeof(UIAddQuestPanel);
		questEventType = _questEventType;
		description = _description;
		verb = _verb;
		depthPriority = 30;
		Setup();
	}

	/// <summary>
	/// A spriteNum of 0 or less makes the base fall back to spriteName, which this constructor
	/// leaves null.
	/// </summary>
	public QuestInteraction(System.Type _questEventType, int _spriteNum, string _description, string _verb)
	{
		Debug.Log("--Creating quest interaction");
		spriteNumber = _spriteNum;
		pickupEventType = typeof(UIAddQuestPanel);
		questEventType = _questEventType;
		description = _description;
		verb = _verb;
		depthPriority = 30;
		Setup();
	}

	public override string ToString()
	{
		return "Quest interaction started";
	}

	public InfoPanelBase CreateInfoPanel()
	{
		QuestPanel newPanel = QuestPanel.CreateNew(this);
		return newPanel;
	}
}
