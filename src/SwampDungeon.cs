/// <summary>
/// Configures a dungeon with a ZombieBoss whose Build adds three enemy types and builds a
/// SwampGenerator level on a top-down tileset. After the base pickups, one FireballGlyph item spawn
/// is queued.
/// </summary>
public class SwampDungeon : DungeonBuilderBase {

    public SwampDungeon() {
        bossTypeList.Add(typeof(ZombieBoss));
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        base.BuildLevel(_gridManager, new SwampGenerator(10, 20, 20, 5, 200), new TilesetDungeonTopDown(), _isRoot);
    }

    public override void PopulatePickups() {
        base.PopulatePickups();
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(FireballGlyph)) });
    }
}
