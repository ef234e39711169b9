/*
 * Region whose constructor fills the inherited sub-dungeon type list with thirteen entries and
 * leaves frequency at the base value of 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class ForestRegion01 : RegionBase
{
	public ForestRegion01()
	{
		// The forest lore type is added three times, so it holds three of the thirteen entries,
		// because the list keeps duplicates.
		subDungeonList.Add(typeof(LoreSubDungeon_Forest));
		subDungeonList.Add(typeof(LoreSubDungeon_Forest));
		subDungeonList.Add(typeof(LoreSubDungeon_Forest));
		subDungeonList.Add(typeof(GoatGodSetPiece));
		subDungeonList.Add(typeof(DragonHeartSetPiece));
		subDungeonList.Add(typeof(KnowledgeGroveSetPiece));
		subDungeonList.Add(typeof(HitBallSetPiece));
		subDungeonList.Add(typeof(NewWorldSetPiece));
		subDungeonList.Add(typeof(TitanGuitarSetPiece));
		subDungeonList.Add(typeof(PenDragonSetPiece));
		subDungeonList.Add(typeof(SeaWarriorSetPiece));
		subDungeonList.Add(typeof(HealthGooSubDungeon));
		subDungeonList.Add(typeof(YinYangSetPiece));
	}
}
