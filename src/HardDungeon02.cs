/*
 * Configures a swamp dungeon with a GorgonBoss, four enemy types and a SwampGenerator02 level. Its
 * own step is PlaceEnemies: after the base placement it scatters randomly chosen plant enemies
 * over clear cells, marking each cell occupied and queuing one EnemySpawnEvent per plant.
 */
using UnityEngine;

///<summary>
///Swamp Rogue dungeon file
///</summary>
public class HardDungeon02 : DungeonBuilderBase {
	public HardDungeon02() {
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.3f;

		bossLevel = 10;

		glyphChooser = new Chooser(new System.Type[]{typeof(FireballGlyph), typeof(SummonGlyph)  , typeof(SwapGlyph),typeof(RevealGlyph),typeof(DeathProtectionGlyph),typeof(RevealGlyph),typeof(SwapGlyph) , typeof(MightGlyph)},6,false);

		childDungeons.Add(new LoreSubDungeon01());
		bossTypeList.Add(typeof(GorgonBoss));
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build (_gridManager, _isRoot);
		
		// Clearing after base.Build keeps only the four types below on every build.
		enemyTypeList.Clear();
		
		enemyTypeList.Add (typeof(Vampire));
		enemyTypeList.Add (typeof(Gorgon));
		enemyTypeList.Add (typeof(Naga));
		enemyTypeList.Add (typeof(Warlock));
		
		BuildLevel(_gridManager, new SwampGenerator02 (2, 20, 20, 6, 8 ,true ), new DungeonTileset(), _isRoot);
	}
		public override void PopulatePickups() {
		base.PopulatePickups();

		shopItemChooser = new Chooser(new System.Type[] {
			typeof(HealthPotionItem),
                typeof(ManaPotionItem),
                typeof(FireballGlyph), 
                typeof(HealthPendantItem),
                typeof(ManaPendantItem),
				typeof(BloodySigilItem),
				typeof(FineSwordItem),
				typeof(TrollHeartItem),
				typeof(BadgeOfHonourItem),
				typeof(TowerShieldItem),
				typeof(VenomSwordItem),
				typeof(SensationStoneItem),
				typeof(SpoonItem)

		}, false);

		AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);

		}

	public override void PlaceEnemies(float _placeWeight, float _upperBound) {
		base.PlaceEnemies(_placeWeight,_upperBound);

		// The 180 plants are capped so 80 dirt cells stay free. With 200 dirt cells, 260 > 200, so
		// treecount becomes 120. With fewer than 80 dirt cells the count goes negative and the
		// loop below never runs.
		int treecount = 180;
		if (treecount + 80 > myGrid.CountDirt() ) {
			treecount = myGrid.CountDirt() - 80;
		}

		System.Collections.Generic.List<System.Type> plantList = new System.Collections.Generic.List<System.Type>();

		plantList.Add(typeof(Plant));
		plantList.Add(typeof(PoisonPlant));
		plantList.Add(typeof(BarbPlant));
		plantList.Add(typeof(ManaBurnPlant));
		plantList.Add(typeof(AcidPlant));

		while (treecount>0) {
			treecount--;
			GridPos pos = myGrid.GetRandomClearGridPos();
			// The Occupied bit is OR-ed into the cell's current flags, so its other flags are
			// kept.
			myGrid.SetGridFlags( pos ,  myGrid.GetGridFlags(pos) | GridFlags.Occupied );
			// Unity's integer Random.Range leaves out the upper bound, so the index runs from 0 to
			// 4 and stays inside plantList.
			int plant = Random.Range (0, plantList.Count);
			EventManager.AddEvent (new EnemySpawnEvent  (plantList[plant] , 11 , myGrid , pos, null));			
		}
	}

}
