/// <summary>
/// Sets up a dungeon with three region types, a VampireBoss and an enemy toughness of 1. Build
/// first lets the base build run. It then adds four enemy entries, with Vampire listed twice,
/// before building a level from a fixed IslandGenerator configuration and the ice cave tileset.
/// </summary>
public class PriestGatewayDungeon : DungeonBuilderBase
{
	public PriestGatewayDungeon()
	{
		this.regionPool.Add(typeof(GlobalRegion01));
		this.regionPool.Add(typeof(TundraRegion01));
		this.regionPool.Add(typeof(TundraRegion02));
		this.bossTypeList.Add(typeof(VampireBoss));
		this.enemyToughness = 1f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		this.enemyTypeList.Add(typeof(Vampire));
		this.enemyTypeList.Add(typeof(Vampire));
		this.enemyTypeList.Add(typeof(MeatMan));
		this.enemyTypeList.Add(typeof(Golem));
		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 4f, 5f, true, true, 0, false), new IceCaveTileset(), _isRoot);
	}
}
