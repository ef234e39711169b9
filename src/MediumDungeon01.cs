/*
 * Configures a cave dungeon with a GoblinBoss and four enemy types. The level comes from a
 * StandardGenerator with a plain DungeonTileset. Pickups follow the same pattern as the other
 * dungeons: the base pickups first, then a shop chooser fed into six ShopSpawnEvent events.
 */
using UnityEngine;
///<summary>
///Cave Rogue dungeon file
///</summary>
public class MediumDungeon01 : DungeonBuilderBase {
	public MediumDungeon01() {
		enemyLowerBound = 0.8f;
		enemyUpperBound = 0.4f;
		
		bossLevel = 10;
		
		glyphChooser = new Chooser(new System.Type[]{typeof(FireballGlyph), typeof(FirstStrikeGlyph) , typeof(WallBlastGlyph),typeof(PetrifyGlyph),typeof(KnockBackGlyph),typeof(MightGlyph), typeof(RevealGlyph) , typeof(SummonGlyph)},6,false);
		
		childDungeons.Add(new LoreSubDungeon01());
		bossTypeList.Add(typeof(GoblinBoss));
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot) {
		base.Build (_gridManager, _isRoot);
		
		// Any enemy types left by base.Build are discarded here, so only the four below remain.
		enemyTypeList.Clear();
		
		enemyTypeList.Add (typeof(Zombie));
		enemyTypeList.Add (typeof(Warlock));
		enemyTypeList.Add (typeof(Goblin));
		enemyTypeList.Add (typeof(MeatMan));

		// Runs last, after the enemy list has been rebuilt.
		BuildLevel(_gridManager, new StandardGenerator (20,20,1,2,false), new DungeonTileset(),_isRoot);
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
		
		// Uses the chooser assigned just above, so the two statements must stay in this order.
		AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);
		
		}
}
