/// <summary>
/// The constructor sets the enemy bounds and the wall and floor sprites. Build adds five enemy
/// types and builds the level from a LabyrinthGenerator given false and a top-down tileset, without
/// calling base.Build.
/// </summary>
public class StandardDungeonExpo : DungeonBuilderBase {

    public StandardDungeonExpo() {
        //defaults
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.25f;
        wallSprite = "textures/Wall";
        floorSprite = "textures/Dirt_Mass";
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        enemyTypeList.Add(typeof(Bandit));
        enemyTypeList.Add(typeof(Golem));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Serpent));
        base.BuildLevel(_gridManager, new LabyrinthGenerator(false), new TilesetDungeonTopDown(), _isRoot);
    }
}
