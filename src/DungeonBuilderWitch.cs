/*
 * Two witch set pieces build ice-cave levels from their own generators and fill them with plant
 * enemies, some of which are handed a WitchIngredient01Item. WitchSetPiece lays out every plant by
 * hand around a quest trigger. WitchSetPiece02 reveals its grid, places a WitchFindPacifist, and
 * draws each plant in a 3 by 4 patch from a random type list. It also queues acid plants in the
 * root dungeon's grid rather than its own. Both queue all their spawns before calling the base
 * pickup step.
 */
using UnityEngine;
using System.Collections.Generic;

public class WitchSetPiece : DungeonBuilderBase
{
	public WitchSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new WitchSetPieceGenerator(), new IceCaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// The trigger is given FindWitchEvent as a type and a texture path as its arguments, at
		// cell (2,6).
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new System.Object[] { typeof(FindWitchEvent), "textures/QuestMarker" }, new GridPos(2, 6));

		// Plants

		EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 1, myGrid, new GridPos(3, 5), null));
		// Counting the BarbPlant above, forty-two plants are queued here. Five of them carry a
		// WitchIngredient01Item: at (7,8), (5,13), (10,10), (12,2) and (12,4).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(5, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(5, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(6, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(7, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(7, 6), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(7, 8), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(4, 10), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(5, 13), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(6, 12), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(7, 12), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(6, 11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(7, 11), null));
		// These four poison plants sit on the diagonal neighbours of the acid plant at (10,10):
		// (9,11), (11,11), (9,9) and (11,9).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(9, 11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(11, 11), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(9, 9), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(11, 9), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(10, 10), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(10, 6), null));
		// From here the plants fill x 9 to 14 on rows y = 1 to 3 and x 10 to 14 on y = 4. That is
		// a block of 23 cells with only (9,4) left open.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(9, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(10, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(11, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(12, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(13, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(14, 1), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(9, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(10, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(11, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(12, 2), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(13, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(14, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(9, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(10, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(11, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(12, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(13, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(14, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 1, myGrid, new GridPos(10, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(11, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(12, 4), new WitchIngredient01Item()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(13, 4), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(14, 4), null));


		base.FinalisePickups();
	}
}


public class WitchSetPiece02 : DungeonBuilderBase
{
	public WitchSetPiece02()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new WitchSetPieceGenerator02(), new IceCaveTileset(), _isRoot);
		
		RevealGrid();
	}

	/// <summary>
	/// Rebuilds the seven-type list on every call and returns one type at random. Random.Range with
	/// int arguments excludes the upper bound, so the index is 0 to 6 and each type has a
	/// one-in-seven chance.
	/// </summary>
	System.Type PickPlant()
	{
		List<System.Type> plants = new List<System.Type>();

		plants.Add(typeof(Plant));
		plants.Add(typeof(ManaBurnPlant));
		plants.Add(typeof(ErodePlant));
		plants.Add(typeof(PoisonPlant));
		plants.Add(typeof(AcidPlant));
		plants.Add(typeof(BarbPlant));
		plants.Add(typeof(BloodPlant2));

		return plants[Random.Range(0, plants.Count)];
	}
	
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		EventManager.AddEvent(new EnemySpawnEvent(typeof(WitchFindPacifist), 11, myGrid, new GridPos(3, 8), null));

		// Plants

		for (int x = 8; x < 8 + 3; x++) {
			// x runs from 8 to 10 and y from 7 to 10, so 12 cells each get a plant whose type
			// PickPlant draws independently.
			for (int y = 7; y < 7 + 4; y++) {

				EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11, myGrid, new GridPos(x, y), null));

			}
		}


		// These spawns go to the root dungeon's grid, read through GameManager.gridManager, not to
		// myGrid, so they land outside this set piece.
		GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;

		// Six passes of three acid plants queue 18 in all. Only the first plant of each pass
		// carries a WitchIngredient01Item, giving six ingredients.
		for (int i = 0; i < 6; i++) {

			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, grid, new GridPos(), new WitchIngredient01Item()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, grid, new GridPos(), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, grid, new GridPos(), null));

		}

		base.FinalisePickups();
	}
}
