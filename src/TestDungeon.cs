/// <summary>
/// Configures a test dungeon with both enemy bounds at 0.5 and one tundra region in its pool. Build
/// calls base.Build, then builds an IslandGenerator level on a NecroTileset. Altar placement is
/// replaced by three fixed god altars, and eight shop health potions follow the base pickups.
/// </summary>
public class TestDungeon : DungeonBuilderBase {
    public TestDungeon() {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        regionPool.Add(typeof(TundraRegion01));
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2.0f, 5.0f, true, true, 1, false), new NecroTileset(), _isRoot);
    }

    /// <summary>
    /// The base method is not called, so only these three altars are queued, one per god.
    /// </summary>
    protected override void PlaceAltars() {
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTaurog() });
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() });
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodJehoraJeheyu() });
    }

    public override void PopulatePickups() {
        base.PopulatePickups();

        // Each of the eight shop events gets its own new HealthPotionItem.
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
        AddItemEvent(typeof(ShopSpawnEvent), new object[] { new HealthPotionItem() });
    }
}
