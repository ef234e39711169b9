/*
 * Region whose constructor fills the inherited sub-dungeon type list with twelve entries and
 * leaves frequency at the base value of 5.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class DesertRegion01 : RegionBase
{
	public DesertRegion01()
	{
		// The desert lore type is added three times, so it holds three of the twelve entries,
		// because the list keeps duplicates.
		subDungeonList.Add(typeof(LoreSubDungeon_Desert));
		subDungeonList.Add(typeof(LoreSubDungeon_Desert));
		subDungeonList.Add(typeof(LoreSubDungeon_Desert));
		subDungeonList.Add(typeof(ExplodingSubDungeon));
		subDungeonList.Add(typeof(SplosionSetPiece));
		subDungeonList.Add(typeof(GoatGodSetPiece));
		subDungeonList.Add(typeof(StrangePotionSetPiece));
		subDungeonList.Add(typeof(SorcererSubDungeon));
		subDungeonList.Add(typeof(WizardExeSetPiece));
		subDungeonList.Add(typeof(TitanGuitarSetPiece));
		subDungeonList.Add(typeof(ManaDjinnSubDungeon));
		subDungeonList.Add(typeof(ZombieTrapSetPiece));
	}
}
