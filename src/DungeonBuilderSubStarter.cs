/*
 * Three small starter sub-dungeons each pass a fixed generator and the plain dungeon tileset to
 * BuildLevel. They then queue gold, and in two cases items or enemies, at fixed grid cells before
 * calling the base pickup step. SubStarter01 and SubStarter03 share one generator and the same
 * two-loop gold layout. SubStarter01 keeps three cells of its i = 1 edge free for two mana potions
 * and a MeatMan.
 */
using UnityEngine;

public class SubStarter01 : DungeonBuilderBase
{
	public SubStarter01()
	{

	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new SubStarter01Generator(), new DungeonTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		// Lower loop
		for (int i = 1; i < 8; i++) {
			
			for (int j = 1; j < 8; j++) {
				
				// A cell is on the outer ring when either coordinate is 1 or 7. Each gold value
				// comes from Random.Range(1, 4), which with int arguments yields 1, 2 or 3.
				if (i == 1 || i == 7 || j == 1 || j == 7) {

					// The 7 by 7 ring has 24 cells. Skipping (1,1), (1,4) and (1,7) leaves 21 gold
					// piles, and those three cells get the potions and the MeatMan below.
					if (i != 1 || (j != 1 && j != 4 && j != 7)) {

						// Place gold

						AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { Random.Range(1, 4) }, new GridPos(i, j));

					}
				}
			}
		}
		
		// Upper loop
		
		for (int i = 3; i < 6; i++) {
			for (int j = 3; j < 6; j++) {
				
				// Both coordinates must differ from 4, so only the corners (3,3), (3,5), (5,3) and
				// (5,5) get gold.
				if (i != 4 && j != 4) {
					
					// Place gold
					
					AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { Random.Range(1, 4) }, new GridPos(i, j));
					
				}
			}
		}


		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { new ManaPotionItem() }, new GridPos(1, 4));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { new ManaPotionItem() }, new GridPos(1, 7));



		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1, 1), null));

		base.FinalisePickups();
	}
}




public class SubStarter02 : DungeonBuilderBase
{
	public SubStarter02()
	{
		
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new SubStarter02Generator(), new DungeonTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{

		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { Random.Range(1, 4) }, new GridPos(1, 1));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { Random.Range(1, 4) }, new GridPos(3, 3));


		EventManager.AddEvent(new EnemySpawnEvent(typeof(SubDungeonBandit01), 1, myGrid, new GridPos(3, 1), null));

		base.FinalisePickups();
	}
}




public class SubStarter03 : DungeonBuilderBase
{
	public SubStarter03()
	{
		
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new SubStarter01Generator(), new DungeonTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{
		// Lower loop
		for (int i = 1; i < 8; i++) {
			
			for (int j = 1; j < 8; j++) {
				
				// No ring cells are skipped here, so all 24 get gold; with the four corner piles
				// below, that makes 28.
				if (i == 1 || i == 7 || j == 1 || j == 7) {
					
					// Place gold

					AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { Random.Range(1, 4) }, new GridPos(i, j));
					
				}
			}
		}
		
		// Upper loop
		
		for (int i = 3; i < 6; i++) {
			for (int j = 3; j < 6; j++) {
				
				if (i != 4 && j != 4) {
					
					// Place gold
					
					AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { Random.Range(1, 4) }, new GridPos(i, j));
					
				}
			}
		}
		
		base.FinalisePickups();
	}
}
