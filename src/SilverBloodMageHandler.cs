/*
 * Makes the silver blood mage boss fill the current grid with random level 11 plants each time it
 * blinks, and creates a speech bubble when its second form spawns.
 */
using UnityEngine;
using System.Collections.Generic;

public class SilverBloodMageHandler : GameEventHandler {
	private int killNum;
	private GridLevel grid;

	public SilverBloodMageHandler() : base(5) 
	{
		typeList.Add(typeof(EnemyBlinkEvent));
		typeList.Add(typeof(EnemySpawnEvent));
	}

	private System.Type PickPlant() {
		List<System.Type> plantList = new List<System.Type>();
		plantList.Add(typeof(PoisonPlant)); 
		plantList.Add(typeof(AcidPlant)); 
		plantList.Add(typeof(ManaBurnPlant)); 
		plantList.Add(typeof(Plant)); 
		// Chooses one of the four plant types with equal chance; the upper bound is exclusive.
		return plantList[UnityEngine.Random.Range(0, plantList.Count)];
	}
	private void SpawnPlants(int _plantNum) {
		GridLevel parentLevel = GameManager.gridManager.CurrentGrid;		
		// Caps the count at the number of clear blocks, so with 4 clear blocks a request for 6
		// plants spawns 4.
		if (parentLevel.CountClearBlocks() < _plantNum) {
			_plantNum = parentLevel.CountClearBlocks();
		}
		for (int i = 0; i < _plantNum; i++) {        
			GridPos gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();        
			// The cell is flagged Occupied as soon as it is chosen, before its spawn event is
			// processed.
			parentLevel.terrain[gridPos.x, gridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(PickPlant(),11,parentLevel,gridPos,null));
			EventManager.AddEvent(new AnimPoisonEvent(gridPos, 0));
		}
	}

	#region Event Handlers

	public virtual void ProcessGameEvent (EnemyBlinkEvent _event) {
		if (_event.enemy.GetType() == typeof(SilverBloodMageBoss)) {
			SpawnPlants(6);
		}
	}
		
	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {
		if (_event.enemyType == typeof(SilverBloodMageBoss02)) {
			string dialog = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBloodMage02");
			SpeechBubblePanel speechPanel = SpeechBubblePanel.CreateNew(dialog, null, ImageAlign.left,
				new Vector2(_event.gridX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.gridY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	#endregion
}
