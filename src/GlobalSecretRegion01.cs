/*
 * Secret region with four sub-dungeon types, one of each, and frequency lowered from the base
 * value of 5 to 4.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class GlobalSecretRegion01 : RegionBase
{
	public GlobalSecretRegion01()
	{
		subDungeonList.Add(typeof(SecretTreasureDungeon));
		subDungeonList.Add(typeof(SecretMonsterDungeon));
		subDungeonList.Add(typeof(SecretBlacksmithDungeon));
		subDungeonList.Add(typeof(GlenrickSetPiece));
		frequency = 4;
	}
}
