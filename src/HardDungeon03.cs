/*
 * Configures a labyrinth dungeon with a GoatBoss and a LabyrinthGenerator level. Build also queues
 * an event that adds a KnockBackGlyph to the player's inventory. The shop list matches the other
 * dungeons' lists but leaves out FireballGlyph.
 */
using UnityEngine;

///<summary>
///Labryinth Rogue dungeon file
///</summary>
public class HardDungeon03 : DungeonBuilderBase {
	public HardDungeon03() {
		enemyLowerBound = 0.4f;
		enemyUpperBound = 0.4f;
		
		bossLevel = 10;
		
		glyphChooser = new Chooser(new System.Type[]{typeof(FireballGlyph), typeof(PetrifyGlyph) , typeof(WallBlastGlyph),typeof(WallBlastGlyph),typeof(RevealGlyph) , typeof(SwapGlyph),typeof(SwapGlyph) , typeof(MightGlyph)},6,false);


		
		childDungeons.Add(new LoreSubDungeon01());
		bossTypeList.Add(typeof(GoatBoss));
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build (_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		
		// Each of the four enemy types is added twice.
		enemyTypeList.Add (typeof(Golem));
		enemyTypeList.Add (typeof(Golem));
		enemyTypeList.Add (typeof(Wraith));
		enemyTypeList.Add (typeof(Wraith));
		enemyTypeList.Add (typeof(DragonSpawn));
		enemyTypeList.Add (typeof(DragonSpawn));
		enemyTypeList.Add (typeof(GooBlob));
		enemyTypeList.Add (typeof(GooBlob));
		BuildLevel(_gridManager, new LabyrinthGenerator (false ), new DungeonTileset(), _isRoot);

		// Queued only after BuildLevel, with the player object current at that time as the target.
		InventoryItem knockBackFlag = new KnockBackGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent( PlayerObject.GetPlayer() , knockBackFlag ) );
	}
		public override void PopulatePickups() {
		base.PopulatePickups();

		// Built after base.PopulatePickups and then passed to AddMultipleItemEvents below.
		shopItemChooser = new Chooser(new System.Type[] {
			typeof(HealthPotionItem),
                typeof(ManaPotionItem), 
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
	
	


}
