/*
 * Spawn event carrying a quest event type, a description, a verb, and a sprite given either as a
 * path string or as an int number.
 */
using UnityEngine;

public class QuestInteractionSpawnEvent : SpawnPickupEventBase 
{
	public System.Type questEventType;	
	public string spritePath;
	public int spriteNum;
	
	public string description;
	public string verb;
	
	public QuestInteractionSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, System.Type _questEventType, string _spritePath, string _description, string _verb) 
		: base(_parentLevel, _gridPos) 
	{
		questEventType = _questEventType;
		spritePath = _spritePath;		
		description = _description;
		verb = _verb;
		
		// Path overload sets spriteNum to -1 as the marker that the path form was used.
		spriteNum = -1;
    }
	
	public QuestInteractionSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, System.Type _questEventType, int _spriteNum, string _description, string _verb) 
		: base(_parentLevel, _gridPos) 
	{
		questEventType = _questEventType;
		// Number overload sets spritePath to empty instead, so exactly one sprite form is filled
		// in.
		spritePath = string.Empty;		
		description = _description;
		verb = _verb;
		
		spriteNum = _spriteNum;
    }
}
