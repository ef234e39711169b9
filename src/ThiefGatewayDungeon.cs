/*
 * Configures a dungeon with three possible regions, a SerpentBoss and enemy toughness 1.0. Build
 * calls base.Build, adds Naga and Serpent, then builds a SwampGenerator02 level on a SwampTileset.
 * After the base enemy placement, ManaBurnPlant spawns are scattered over random clear cells, each
 * marked Occupied.
 */
using System;

public class ThiefGatewayDungeon : DungeonBuilderBase {

    public ThiefGatewayDungeon() {
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(SwampRegion01));
        regionPool.Add(typeof(SwampRegion02));
        bossTypeList.Add(typeof(SerpentBoss));
        enemyToughness = 1.0f;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Add(typeof(Naga));
        enemyTypeList.Add(typeof(Serpent));

        base.BuildLevel(_gridManager, new SwampGenerator02(20, 20, 20, 2, 5, false), new SwampTileset(), _isRoot);
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound) {
        base.PlaceEnemies(_placeWeight, _upperBound);

        // The plant count starts at 45 and is cut so that 80 dirt cells stay spare. With 100 dirt
        // cells, 125 exceeds 100 and the count becomes 20; below 80 dirt cells it goes negative
        // and the loop does not run.
        int numPlants = 45;
        if (numPlants + 80 > myGrid.CountDirt()) {
            numPlants = myGrid.CountDirt() - 80;
        }

        System.Collections.Generic.List<Type> plantTypes = new System.Collections.Generic.List<Type>();
        plantTypes.Add(typeof(ManaBurnPlant));
        while (numPlants > 0) {
            numPlants--;
            GridPos position = myGrid.GetRandomClearGridPos();
            // Adds Occupied to the cell while keeping its other flags, before its spawn event is
            // queued.
            myGrid.SetGridFlags(position, myGrid.GetGridFlags(position) | GridFlags.Occupied);
            // plantTypes holds a single type, so typeIndex is always 0.
            int typeIndex = UnityEngine.Random.Range(0, plantTypes.Count);
            EventManager.AddEvent(new EnemySpawnEvent(plantTypes[typeIndex], 11, myGrid, position, null));
        }
    }
}
