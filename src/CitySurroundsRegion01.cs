/*
 * Region whose constructor fills the inherited sub-dungeon type list with eleven entries and
 * leaves frequency at the base value of 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class CitySurroundsRegion01 : RegionBase
{
	public CitySurroundsRegion01()
	{
		// A List<Type> keeps duplicates, so the lore type fills three of the eleven entries.
		subDungeonList.Add(typeof(LoreSubDungeon01));
		subDungeonList.Add(typeof(LoreSubDungeon01));
		subDungeonList.Add(typeof(LoreSubDungeon01));
		subDungeonList.Add(typeof(ExplodingSubDungeon));
		subDungeonList.Add(typeof(HitBallSetPiece));
		subDungeonList.Add(typeof(EnemyGuardingSubDungeon));
		subDungeonList.Add(typeof(HealthGooSubDungeon));
		subDungeonList.Add(typeof(ManaDjinnSubDungeon));
		subDungeonList.Add(typeof(GraveyardSetPiece));
		subDungeonList.Add(typeof(ThrawnSetPiece));
		subDungeonList.Add(typeof(YinYangSetPiece));
	}
}
