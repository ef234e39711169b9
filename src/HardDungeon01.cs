/*
 * Configures one dungeon on DungeonBuilderBase. The constructor sets enemy bounds, boss level 10,
 * a glyph chooser, a lore child dungeon and a BanditBoss. Build runs the base build, swaps in six
 * desert enemy types and generates the level with an OpenAreaGenerator. PopulatePickups then
 * queues shop spawn events drawn from a fixed item list.
 */
using UnityEngine;

///<summary>
///Desert Rogue dungeon file
///</summary>
public class HardDungeon01 : DungeonBuilderBase {
	public HardDungeon01() {
			enemyLowerBound = 0.3f;
			enemyUpperBound = 0.6f;

			bossLevel = 10;

			glyphChooser = new Chooser(new System.Type[] { typeof(FireballGlyph), typeof(SummonGlyph),typeof(FirstStrikeGlyph),typeof(WallBlastGlyph),typeof(PetrifyGlyph),typeof(MightGlyph),typeof(KnockBackGlyph) , typeof(MightGlyph)}, 6, false);

			childDungeons.Add(new LoreSubDungeon01());
			bossTypeList.Add(typeof(BanditBoss));
				}

	public override void Build(GridManager _gridManager , bool _isRoot) {
		base.Build(_gridManager, _isRoot);

		// The list is cleared after base.Build, so whatever the base added is dropped and repeated
		// builds don't pile up duplicate entries.
		enemyTypeList.Clear();

			enemyTypeList.Add(typeof(DesertTroll));
			enemyTypeList.Add(typeof(GooBlob));
			enemyTypeList.Add(typeof(Djinn));
			enemyTypeList.Add(typeof(Serpent));
			enemyTypeList.Add(typeof(Imp));
			enemyTypeList.Add(typeof(Bandit));
		BuildLevel(_gridManager, new OpenAreaGenerator(20, 20, 20 , 2 ,  5 , false), new DungeonTileset(), _isRoot);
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

		// Passes 6 and the ShopSpawnEvent type, with the chooser built just above, so that chooser
		// must exist before this call.
		AddMultipleItemEvents(6, typeof(ShopSpawnEvent), shopItemChooser);

		}

}
