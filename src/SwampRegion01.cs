/*
 * Region whose constructor fills the inherited sub-dungeon type list with twelve entries and
 * leaves frequency at the base value of 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class SwampRegion01 : RegionBase
{
	public SwampRegion01()
	{
		// The swamp lore type is added three times, so it holds three of the twelve entries,
		// because the list keeps duplicates.
		subDungeonList.Add(typeof(LoreSubDungeon_Swamp));
		subDungeonList.Add(typeof(LoreSubDungeon_Swamp));
		subDungeonList.Add(typeof(LoreSubDungeon_Swamp));
		subDungeonList.Add(typeof(ExplodingSubDungeon));
		subDungeonList.Add(typeof(VampChefSetPiece));
		subDungeonList.Add(typeof(EelRootSubDungeon));
		subDungeonList.Add(typeof(CorrosiveSubDungeon));
		subDungeonList.Add(typeof(MonsterShopSetPiece));
		subDungeonList.Add(typeof(SolitudeSetPiece));
		subDungeonList.Add(typeof(SpiderTempleSetPiece));
		subDungeonList.Add(typeof(GraveyardSetPiece));
		subDungeonList.Add(typeof(SeaWarriorSetPiece));
	}
}
