/*
 * Scatters random islands of Passable tiles over a Flyable grid, then links them. Generate builds
 * a start island at the grid centre and keeps trying random centres whose 3x3 block holds no
 * Passable tile until CountDirt reaches a target. After 100 failed tries in a row it clears
 * everything and starts again with a target one lower. BuildIsland gathers tiles through
 * SetConnectedPassable and writes them only if enough were found. Optional passes turn island
 * interiors and leftover Flyable tiles Destructible, and SetupTunnel joins each island to the
 * start island and to its nearest neighbour.
 */
using UnityEngine;
using System.Collections.Generic;

public class IslandGenerator : GeneratorBase
{
    private float minIslandRadius;
    private float maxIslandRadius;
    private bool fillChasms;
    private bool fillIsles;
    /// <summary>
    /// 1 spawns stairs between islands, 0 carves a walkway, and any other value leaves the islands
    /// unjoined.
    /// </summary>
    private int stairsMode;
    /// <summary>
    /// When set, BuildIsland rolls a fresh radius for every tile it tests, so island outlines come
    /// out ragged instead of round.
    /// </summary>
    private bool derpIslands;

    public IslandGenerator(int _xBlocks, int _yBlocks, float _minIslandRadius, float _maxIslandRadius, bool _derpIslands, bool _fillChasms, int _stairsMode, bool _fillIsles) : base()
    {
        minIslandRadius = _minIslandRadius;
        maxIslandRadius = _maxIslandRadius;
        fillChasms = _fillChasms;
        fillIsles = _fillIsles;
        derpIslands = _derpIslands;
        stairsMode = _stairsMode;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos entrance = base.Generate(_gridLevel);

        List<GridPos> islandCenters = new List<GridPos>();
        List<List<GridPos>> islands = new List<List<GridPos>>();

        GridFlags defaultFlags = GridFlags.Flyable;
        gridLevel.ResetGrid(defaultFlags);

        //build the first centre
        GridPos startPos = new GridPos(xBlocks / 2, yBlocks / 2);
        islands.Add(BuildStartIsland(startPos));
        islandCenters.Add(startPos);

        // With 20 by 20 blocks the target is floor(400 / 1.7) = 235, or floor(400 / 2.1) = 190
        // with fillIsles.
        int targetCount = Mathf.FloorToInt((float)(xBlocks * yBlocks) / 1.7f);
        if (fillIsles)
        {
            targetCount = Mathf.FloorToInt((float)(xBlocks * yBlocks) / 2.1f);
        }

        int attempts = 0;
        while (gridLevel.CountDirt() < targetCount)
        {
            attempts++;
            GridPos tIslandCentre = new GridPos( Random.Range(1, xBlocks), Random.Range(1, yBlocks) );

            if (emptySurround(tIslandCentre))
            {
                List<GridPos> island = BuildIsland(tIslandCentre, minIslandRadius, maxIslandRadius);
                // A null island means too few tiles were found; the grid is untouched and the try
                // counts as a failure.
                if (island != null)
                {
                    islands.Add(island);
                    islandCenters.Add(tIslandCentre);
                    attempts = 0;

                }
            }
            //if we get stuck searching for somewhere to build
            if (attempts >= 100)
            {
                // Each restart lowers the target by one, making the loop condition easier to meet,
                // and rebuilds the start island so index 0 stays the centre.
                gridLevel.ResetGrid(defaultFlags);
                targetCount -= 1;
                attempts = 0;
                islandCenters.Clear();
                islands.Clear();

                islands.Add(BuildStartIsland(startPos));
                islandCenters.Add(startPos);
            }
            // This pass runs on every iteration of the placement loop, not once at the end.
            if (fillIsles)
            {
                for (int x = 0; x < xBlocks; x++)
                {
                    for (int y = 0; y < yBlocks; y++)
                    {
                        GridPos searchPos = new GridPos(x, y);
                        if (SuitableWallSurround(searchPos))
                        {
                            // A tile stays Passable only if it is within distance 4 of the start
                            // centre and has a larger y. With the centre at (10, 10), (10, 13)
                            // stays open while (10, 8) and (10, 15) are converted, provided their
                            // 3x3 block qualifies.
                            if (GetDistance(searchPos, islandCenters[0]) > 4 || searchPos.y <= islandCenters[0].y)
                            {
                                if (searchPos.x != islandCenters[0].x || searchPos.y != islandCenters[0].y)
                                    gridLevel.SetGridFlags(searchPos, GridFlags.Destructible);
                            }
                        }
                    }
                }
            }
        }

        if (fillChasms)
        {
            for (int x = 0; x < xBlocks; x++)
            {
                for (int y = 0; y < yBlocks; y++)
                {
                    // Only tiles whose flags equal Flyable exactly are filled; a tile with Flyable
                    // plus another flag is left alone.
                    if (gridLevel.GetGridFlags(new GridPos(x, y)) == GridFlags.Flyable)
                    {
                        gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);
                    }
                }
            }
        }

        //find points that are closest to each other between seperate islands
        List<int> distantCentres = new List<int>();
        // Each entry, including index 0, records the nearest other centre with index 1 or higher,
        // or -1 if none is closer than 199; index 0 is never picked as a neighbour.
        for (int i = 0; i < islandCenters.Count; i++)
        {
            int closestIndex = -1;
            float lastDist = 199;
            for (int j = 1; j < islandCenters.Count; j++) //ignore 0th as it is the centre of the map
            {
                if (i != j && GetDistance(islandCenters[i], islandCenters[j]) < lastDist)
                {
                    lastDist = GetDistance(islandCenters[i], islandCenters[j]);
                    closestIndex = j;
                }
            }
            distantCentres.Add(closestIndex);
        }


        //build the tunnels
        for (int i = 1; i < distantCentres.Count; i++)
        {
            SetupTunnel(islandCenters, islands, 0, i); //connect all the islands, this gurantees accessibility
            // A -1 entry means no neighbour or a pair already joined, so only the tunnel to the
            // start island is built.
            if (distantCentres[i] >= 0)
            {
                SetupTunnel(islandCenters, islands, i, distantCentres[i]);
                // When two islands are each other's nearest, the partner's entry is cleared so the
                // pair gets one tunnel. If 1 and 2 point at each other, i = 1 builds 1 to 2 and
                // sets entry 2 to -1, so i = 2 builds only 0 to 2.
                if (distantCentres[distantCentres[i]] == i || distantCentres[distantCentres[i]] == 0)
                {
                    distantCentres[distantCentres[i]] = -1; //so that it is not also split into two again!
                }
            }
            
        }

        // Index 0 is set to startPos on every build and rebuild, so the entrance is always the
        // grid centre.
        return islandCenters[0];
    }

    /// <summary>
    /// Straight-line distance between tile coordinates; (0, 0) to (3, 4) gives 5.
    /// </summary>
    private float GetDistance(GridPos _pos1, GridPos _pos2)
    {
        return Vector2.Distance( new Vector2( _pos1.x, _pos1.y ), new Vector2( _pos2.x, _pos2.y ) );
    }

    /// <summary>
    /// Picks the clear tile on the destination island nearest the origin's centre and the clear
    /// tile on the origin island nearest the destination's centre, then joins those two tiles as
    /// stairsMode says.
    /// </summary>
    private void SetupTunnel(List<GridPos> _centres, List<List<GridPos>> _islands, int _fromIndex, int _toIndex)
    {
        float shortestDist = 1000;
        GridPos targetPoint1 = new GridPos();
        
        //find the square closest to the destination
        foreach (GridPos tPos in _islands[_toIndex])
        {
            if (GetDistance(tPos, _centres[_fromIndex]) < shortestDist && gridLevel.IsClear(tPos.x, tPos.y) )
            {
                targetPoint1 = tPos;
                shortestDist = GetDistance(tPos, _centres[_fromIndex]);
            }
        }

        //find the square closest to the origin
        shortestDist = 1000;
        GridPos targetPoint2 = new GridPos();
        if (_islands.Count < _fromIndex + 1 || _fromIndex < 0)
        {
            Debug.Log("Error detected in tunnel generation: _fromIndex out of range (" + _fromIndex + ")");
            Debug.Log("Generation continuing ...");
            return;
        }
        foreach (GridPos tPos in _islands[_fromIndex])
        {
            if (GetDistance(tPos, _centres[_toIndex]) < shortestDist && gridLevel.IsClear(tPos.x, tPos.y))
            {
                targetPoint2 = tPos;
                shortestDist = GetDistance(tPos, _centres[_toIndex]);
            }
        }

        // An island with no clear tile leaves its pick as the default-constructed GridPos; nothing
        // is built unless both picks are in bounds.
        if (gridLevel.InBounds( targetPoint1 ) && gridLevel.InBounds( targetPoint2 ))
        {
            if (stairsMode == 1)
            {
                EventManager.AddEvent(new DungeonStairsSpawnEvent(gridLevel, targetPoint1, gridLevel, targetPoint2));
                gridLevel.SetOccupied(targetPoint1);
                gridLevel.SetOccupied(targetPoint2);
            }
            else if (stairsMode == 0)
            {
                int xPos = targetPoint1.x;
                int yPos = targetPoint1.y;

                // Moves one tile in x and one in y per step until both match, so it goes
                // diagonally first and straight after. From (2, 2) to (5, 3) it visits (3, 3), (4,
                // 3) and (5, 3), and the start tile is never changed.
                while (xPos != targetPoint2.x || yPos != targetPoint2.y)
                {
                    if (xPos < targetPoint2.x)
                    {
                        xPos += 1;
                    }
                    else if (xPos > targetPoint2.x)
                    {
                        xPos -= 1;
                    }
                    if (yPos < targetPoint2.y)
                    {
                        yPos += 1;
                    }
                    else if (yPos > targetPoint2.y)
                    {
                        yPos -= 1;
                    }
                    // Destructible tiles are replaced by Passable, while Flyable tiles keep
                    // Flyable and gain Passable.
                    if ((gridLevel.GetGridFlags(new GridPos(xPos, yPos)) & GridFlags.Destructible) > 0)
                    {
                        gridLevel.SetGridFlags(new GridPos(xPos, yPos), GridFlags.Passable);
                    }
                    if ((gridLevel.GetGridFlags(new GridPos(xPos, yPos)) & GridFlags.Flyable) > 0)
                    {
                        gridLevel.SetGridFlags(new GridPos(xPos, yPos), gridLevel.GetGridFlags(new GridPos(xPos, yPos)) | GridFlags.Passable);
                    }
                }
            }
        }
    }

    // The start island must exist, so one that comes out too small is built again at the
    // maximum radius, which always succeeds on the freshly reset grid.
    private List<GridPos> BuildStartIsland(GridPos _centre)
    {
        List<GridPos> island = BuildIsland(_centre, minIslandRadius, maxIslandRadius);
        if (island == null)
        {
            island = BuildIsland(_centre, maxIslandRadius, maxIslandRadius);
        }
        return island;
    }

    /// <summary>
    /// Collects tiles without touching the grid and writes them as Passable only if there are at
    /// least _radiusMax squared of them, e.g. 9 for a maximum radius of 3; otherwise returns null.
    /// </summary>
    private List<GridPos> BuildIsland(GridPos _centre, float _radiusMin, float _radiusMax)
    {
        List<GridPos> currentIsland = new List<GridPos>();
        currentIsland.Add(_centre);

        Vector2 fCentre = new Vector2(_centre.x, _centre.y);
        float radius = Random.Range(_radiusMin, _radiusMax);

        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if (derpIslands)
                {
                    radius = Random.Range(_radiusMin, _radiusMax);
                }
                // Each tile within range whose 3x3 block holds no Passable tile starts a walk
                // toward the centre. Because nothing is written until the end, these checks see
                // the grid as it was before this island.
                if (Vector2.Distance(fCentre, new Vector2(x, y)) <= radius && emptySurround( new GridPos(x, y) ))
                {
                    SetConnectedPassable(new GridPos(x, y), _centre, currentIsland);
                }
            }
        }

        if (currentIsland.Count >= (_radiusMax * _radiusMax))
        {
            foreach (GridPos tPos in currentIsland)
            {
                gridLevel.SetGridFlags(tPos, GridFlags.Passable);
            }
            return currentIsland;
        }
        return null;
    }

    /// <summary>
    /// Recursively steps from a tile toward the centre, adding each tile to the list once. It stops
    /// at the centre or when the next tile's 3x3 block already holds a Passable tile. Each step is
    /// the sign of the offset, so from (13, 11) toward (10, 10) it goes to (12, 10), then (11, 10),
    /// then stops at (10, 10).
    /// </summary>
    private void SetConnectedPassable(GridPos _newConnection, GridPos _centre, List<GridPos> currentIsland)
    {
        if (_newConnection != _centre)
            {
            if (!currentIsland.Contains(_newConnection))
            {
                currentIsland.Add(_newConnection);
            }

            int xDir = _centre.x - _newConnection.x;
            int yDir = _centre.y - _newConnection.y;

            //normalize direction
            if (xDir > 0)
            {
                xDir = 1;
            }
            if (xDir < 0)
            {
                xDir = -1;
            }
            if (yDir > 0)
            {
                yDir = 1;
            }
            if (yDir < 0)
            {
                yDir = -1;
            }

            if (emptySurround(new GridPos(_newConnection.x + xDir, _newConnection.y + yDir)))
            {
                SetConnectedPassable(new GridPos(_newConnection.x + xDir, _newConnection.y + yDir), _centre, currentIsland);
            }
        }
        
    }

    /// <summary>
    /// True when no in-bounds tile in the 3x3 block around _pos has the Passable flag; cells past
    /// the edge are ignored, so edge tiles can still qualify.
    /// </summary>
    private bool emptySurround(GridPos _pos)
    {
        bool isEmpty = true;
        for (int x = _pos.x - 1; x <= _pos.x + 1; x++)
        {
            for (int y = _pos.y - 1; y <= _pos.y + 1; y++)
            {
                GridPos tCheckPos = new GridPos(x, y);
                if (gridLevel.InBounds(tCheckPos) && (gridLevel.GetGridFlags(tCheckPos) & GridFlags.Passable) == GridFlags.Passable)
                {
                    isEmpty = false;
                }
            }
        }
        return isEmpty;
    }

    /// <summary>
    /// True only when the whole 3x3 block lies inside the grid and each of its cells is Passable or
    /// Destructible, so border tiles never qualify.
    /// </summary>
    private bool SuitableWallSurround(GridPos _pos)
    {
        bool validWall = true;
        for (int x = _pos.x - 1; x <= _pos.x + 1; x++)
        {
            for (int y = _pos.y - 1; y <= _pos.y + 1; y++)
            {
                GridPos tCheckPos = new GridPos(x, y);
                if (!gridLevel.InBounds(tCheckPos))
                {
                    validWall = false;
                }
                if (gridLevel.InBounds(tCheckPos) && (gridLevel.GetGridFlags(tCheckPos) & GridFlags.Passable) == 0 && (gridLevel.GetGridFlags(tCheckPos) & GridFlags.Destructible) == 0)
                {
                    validWall = false;
                }
            }
        }
        return validWall;
    }
}
