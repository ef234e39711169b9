/*
 * Spawn event carrying a quest event type and a sprite given either as a path string or as an int
 * number.
 */
using UnityEngine;

public class QuestTriggerSpawnEvent : SpawnPickupEventBase 
{
	public System.Type questEventType;	
	public string spritePath;
	public int spriteNum;
	
	public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, System.Type _questEventType, string _spritePath) 
		: base(_parentLevel, _gridPos) 
	{
		questEventType = _questEventType;
		spritePath = _spritePath;		
		
		// Path overload sets spriteNum to -1 as the marker that the path form was used.
		spriteNum = -1;
    }
	
	public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, System.Type _questEventType, int _spriteNum) 
		: base(_parentLevel, _gridPos) 
	{
		questEventType = _questEventType;
		// Number overload sets spritePath to empty instead, so exactly one sprite form is filled
		// in.
		spritePath = string.Empty;		
		
		spriteNum = _spriteNum;
    }
}
