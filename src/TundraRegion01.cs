/*
 * Region whose constructor fills the inherited sub-dungeon type list with thirteen entries and
 * leaves frequency at the base value of 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class TundraRegion01 : RegionBase
{
	public TundraRegion01()
	{
		// The tundra lore type is added three times, so it holds three of the thirteen entries,
		// because the list keeps duplicates.
		subDungeonList.Add(typeof(LoreSubDungeon_Tundra));
		subDungeonList.Add(typeof(LoreSubDungeon_Tundra));
		subDungeonList.Add(typeof(LoreSubDungeon_Tundra));
		subDungeonList.Add(typeof(ExplodingSubDungeon));
		subDungeonList.Add(typeof(PanLabyrinthSetPiece));
		subDungeonList.Add(typeof(BloodFountainSetPiece));
		subDungeonList.Add(typeof(GoatGodSetPiece));
		subDungeonList.Add(typeof(KennelSetPiece));
		subDungeonList.Add(typeof(ThrawnSetPiece));
		subDungeonList.Add(typeof(VenusSetPiece));
		subDungeonList.Add(typeof(BankSetPiece));
		subDungeonList.Add(typeof(EnemyGuardingSubDungeon));
		subDungeonList.Add(typeof(ZombieTrapSetPiece));
	}
}
