/*
 * Holds one dungeon level as a Unity component: a 2D array of GridBlock cells indexed [x, y], each
 * with flags, at most one enemy and a list of pickups. Queries such as IsClear, IsWall and
 * AllowsItems combine those flags with the player's position from GameManager. The search methods
 * scan the whole grid with these queries to choose random or nearest cells. Cells are null after
 * CreateNew, so ResetGrid must run before any per-cell call. Most getters and setters index the
 * array directly and throw on out-of-range coordinates, while the Is... queries check InBounds
 * first.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Ionic.Zlib;
using GZipStream = Ionic.Zlib.GZipStream;
using CompressionMode = Ionic.Zlib.CompressionMode;
using CompressionLevel = Ionic.Zlib.CompressionLevel;
using UnityEngine;
public class GridLevel : DDGameObject
{
    /// <summary>
    /// Entries stay null until ResetGrid creates them. The first index is x (0 to xBlocks-1) and
    /// the second is y.
    /// </summary>
    public GridBlock[,] terrain;

    public int xBlocks;
    public int yBlocks;
    protected bool isMainDungeon;
    //how tough the enemies are on this level
    public float enemyToughness;
    protected Tileset dungeonTileset;
    
    public GridLevel()
    { }

    public Tileset Tileset
    {
        get { return dungeonTileset; }
        set { dungeonTileset = value; }
    }

    public bool IsMainDungeon
    {
        get { return isMainDungeon; }
        set { isMainDungeon = value; }
    }

    /// <summary>
    /// Creates a new GameObject carrying the component and allocates terrain at the given size with
    /// every cell still null. ResetGrid must be called before placing anything. enemyToughness
    /// starts at 1.
    /// </summary>
    public static GridLevel CreateNew(int _xBlocks, int _yBlocks, bool _isMainDungeon)
    {
        GameObject gameObject = new GameObject();



        GridLevel gl = (GridLevel)gameObject.AddComponent(typeof(GridLevel));

        gl.name = "GridLevel";

        gl.xBlocks = _xBlocks;
        gl.yBlocks = _yBlocks;

        gl.enemyToughness = 1;

        gl.isMainDungeon = _isMainDungeon;

        gl.terrain = new GridBlock[_xBlocks, _yBlocks];
        
        gl.Visible = true;
        return gl;
    }

    public bool InBounds(GridPos _pos)
    {
        // Uses half-open ranges: with xBlocks 10, x from 0 to 9 is inside and 10 is not.
        if (_pos.x >= 0 && _pos.x < xBlocks && _pos.y >= 0 && _pos.y < yBlocks)
            return true;
        else
            return false;
    }
    
    internal bool InBounds(int _x, int _y)
    {
        if (_x >= 0 && _x < xBlocks && _y >= 0 && _y < yBlocks)
            return true;
        else
            return false;
    }

    public void ResetGrid()
    {
        this.ResetGrid(GridFlags.Destructible);
    }

    /// <summary>
    /// Creates any missing block with the Vector3 (x, y, 0), then overwrites every cell's flags
    /// with _flag. This clears Occupied and any other bits already set. The parameterless overload
    /// fills the grid with Destructible.
    /// </summary>
    public void ResetGrid(GridFlags _flag)
    {
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if (terrain[x, y] == null)
                {
                    terrain[x, y] = new GridBlock(this, new Vector3((float)x, (float)y, 0));
                }
                terrain[x, y].Flags = _flag;
            }
        }
    }

    /// <summary>
    /// Counts cells whose flags equal Passable exactly. A passable cell that also has Occupied,
    /// such as one holding an enemy, is not counted.
    /// </summary>
    public int CountDirt()
    {
        int count = 0;
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (this.GetGridFlags(new GridPos(i, j)) == GridFlags.Passable)
                    count++;
            }
        }
        return count;
    }

    /// <summary>
    /// A wall here is any cell with the Destructible bit, whatever its other bits are.
    /// </summary>
    public int CountWalls()
    {
        int count = 0;
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (((int)this.GetGridFlags(new GridPos(i, j)) & (int)GridFlags.Destructible) > 0)
                    count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Same wall test as CountWalls, limited to cells that IsRevealed accepts.
    /// </summary>
    public int CountRevealedWalls()
    {
        int count = 0;
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (((int)this.GetGridFlags(new GridPos(i, j)) & (int)GridFlags.Destructible) > 0)
                    if (IsRevealed(i, j))
                        count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Uses IsClear, so the player's own cell never counts even when it is otherwise empty.
    /// </summary>
    public int CountClearBlocks()
    {
        int count = 0;
        for (int i = 0; i < xBlocks; i++)
        {
            for (int j = 0; j < yBlocks; j++)
            {
                if (this.IsClear(i, j))
                    count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Replaces every flag bit on the cell at once, unlike SetOccupied, which only adds Occupied.
    /// </summary>
    public void SetGridFlags(GridPos _pos, GridFlags _flags)
    {
        terrain[_pos.x, _pos.y].Flags = _flags;
    }

    public void SetOccupied(GridPos _pos)
    {
        terrain[_pos.x, _pos.y].Flags |= GridFlags.Occupied;
    }

    public GridFlags GetGridFlags(GridPos _pos)
    {
        return terrain[_pos.x, _pos.y].Flags;
    }

    /// <summary>
    /// Coordinates outside the grid count as walls, so the border behaves as solid. Inside the
    /// grid, the block's own IsWall decides.
    /// </summary>
    public bool IsWall(int _gridX, int _gridY)
    {
        GridPos position = new GridPos(_gridX, _gridY);
        if (InBounds(position))
        {
            if (terrain[_gridX, _gridY].IsWall)
                return true;
            return false;
        }
        else return true;
    }

    /// <summary>
    /// Outside the grid is not passable. Inside, only the Passable bit matters, even when an enemy
    /// occupies the cell.
    /// </summary>
    public bool IsPassable(int _gridX, int _gridY)
    {
        GridPos position = new GridPos(_gridX, _gridY);
        if (InBounds(position))
        {
            if (((int)terrain[_gridX, _gridY].Flags & (int)GridFlags.Passable) > 0)
                return true;
            return false;
        }
        
        return false;
    }

    /// <summary>
    /// True only for an in-bounds Passable cell that has no enemy and is not the player's current
    /// cell.
    /// </summary>
    public bool CanRetreat(int _gridX, int _gridY)
    {
        if (!InBounds(_gridX, _gridY))
            return false;

        if (((int)terrain[_gridX, _gridY].Flags & (int)GridFlags.Passable) > 0 && terrain[_gridX, _gridY].Enemy == null)
        {
            if (GameManager.player.GridPosX != _gridX || GameManager.player.GridPosY != _gridY)
                return true;
        }
        return false;
    }
        
    /// <summary>
    /// Clear means the block is not Full and the player is not standing there. Out-of-bounds cells
    /// are never clear.
    /// </summary>
    public bool IsClear(int _gridX, int _gridY)
    {
        if (!InBounds(_gridX, _gridY))
            return false;
        if (!terrain[_gridX, _gridY].Full)
        {
            if (GameManager.player.GridPosX != _gridX || GameManager.player.GridPosY != _gridY)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Only a RevealLevel of exactly 2 counts as revealed; any other level returns false.
    /// </summary>
    public bool IsRevealed(int _gridX, int _gridY)
    {
        if (!InBounds(_gridX, _gridY))
            return false;
        if (terrain[_gridX, _gridY].RevealLevel == 2)
            return true;
        return false;
    }

    public bool IsPlayer(int _gridX, int _gridY)
    {
        GridPos position = new GridPos(_gridX, _gridY);
        if (InBounds(position))
        {
            // The player is only reported on the grid that gridManager marks as current, so the
            // same coordinates on another level return false.
            if (GameManager.gridManager.CurrentGrid == this)
                if (GameManager.player.GridPosX == _gridX && GameManager.player.GridPosY == _gridY)
                    return true;
            return false;
        }
        return false;
    }

    public bool IsEnemy(int _gridX, int _gridY)
    {
        GridPos position = new GridPos(_gridX, _gridY);
        if (InBounds(position))
        {
            if (terrain[_gridX, _gridY].Enemy != null)
                return true;
            return false;
        }
        return false;
    }

    /// <summary>
    /// Has no bounds check, so out-of-range coordinates throw.
    /// </summary>
    public bool HasPickups(int _gridX, int _gridY)
    {
        if (terrain[_gridX, _gridY].Items.Count > 0)
            return true;
        return false;
    }

    /// <summary>
    /// A cell accepts a new item only if it is in bounds, passable, has no enemy and lacks the
    /// Occupied bit. Items already there block it only when one of them is of the listed types.
    /// </summary>
    public bool AllowsItems(int _gridX, int _gridY)
    {
        if (!InBounds(_gridX, _gridY))
            return false;

        if (terrain[_gridX, _gridY].Enemy != null)
            return false;
        if ((GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Passable) == 0)
            return false;
        if (((int)GetGridFlags(new GridPos(_gridX, _gridY)) & (int)GridFlags.Occupied) > 0)
            return false;

        if (terrain[_gridX, _gridY].Items.Count > 0)
        {
            bool noItems = true;
            foreach (PickupBase pickup in terrain[_gridX, _gridY].Items)
            {
                // Type tests are exact, except for PickupInteraction, whose subclasses also count.
                // For example, a GoldPickup on the cell blocks placement, while a BloodPickup or
                // BossAura does not.
                if (pickup.GetType() == typeof(PickupInteraction) || pickup.GetType().IsSubclassOf(typeof(PickupInteraction)) || pickup.GetType() == typeof(AltarInteraction)
                    || pickup.GetType() == typeof(DungeonStairsInteraction) || pickup.GetType() == typeof(ShopInteraction)
                    || pickup.GetType() == typeof(PotionShopInteraction)
                    || pickup.GetType() == typeof(GoldPickup) || pickup.GetType() == typeof(AttackPickup)
                    || pickup.GetType() == typeof(HealthPickup) || pickup.GetType() == typeof(ManaPickup))
                {
                    noItems = false;
                }
            }
            return noItems;
        }
        return true;
    }

    /// <summary>
    /// Returns null when the cell has no enemy. Has no bounds check.
    /// </summary>
    public EnemyBase GetEnemy(int _gridX, int _gridY)
    {
        return terrain[_gridX, _gridY].Enemy;
    }

    public List<PickupBase> GetPickupList(int _gridX, int _gridY)
    {
        return terrain[_gridX, _gridY].Items;
    }

    /// <summary>
    /// Returns the stored list element equal to _item, or null when the cell does not hold it.
    /// </summary>
    private PickupBase GetPickup(int _gridX, int _gridY, PickupBase _item)
    {
        PickupBase returnedPickup = null;
        if (terrain[_gridX, _gridY].Items.Contains(_item))
        {
            returnedPickup = terrain[_gridX, _gridY].Items[terrain[_gridX, _gridY].Items.IndexOf(_item)];
        }
        return returnedPickup;
    }
    
    /// <summary>
    /// When the revealed cell is Destructible and not passable, the four orthogonal neighbours get
    /// queued for a partial reveal; diagonals are skipped by the i == _gridX || j == _gridY test.
    /// </summary>
    public void RevealGrid(int _gridX, int _gridY)
    {
        // The neighbour loop below also lets the centre cell pass its test. A revealed wall
        // therefore queues a partial reveal of itself as well as of its four orthogonal
        // neighbours.
        terrain[_gridX, _gridY].Reveal();
        if (((int)GetGridFlags(new GridPos(_gridX, _gridY)) & (int)GridFlags.Destructible) > 0 && (GetGridFlags(new GridPos(_gridX, _gridY)) & GridFlags.Passable) == 0)
        {
            for (int i = (_gridX - 1); i < (_gridX + 2); i++)
            {
                for (int j = (_gridY - 1); j < (_gridY + 2); j++)
                {
                    if (i == _gridX || j == _gridY)
                    {
                        if (InBounds(i, j))
                            EventManager.AddEvent(new PartiallyRevealEvent(this, i, j));
                    }
                }
            }
        }
    }

    public void PartiallyRevealGrid(int _gridX, int _gridY)
    {
        this.terrain[_gridX, _gridY].Scout();
    }

    public void PartiallyConcealGrid(int _gridX, int _gridY)
    {
        this.terrain[_gridX, _gridY].Reconceal();
    }

    /// <summary>
    /// Returns the removed pickup, or null when the cell does not hold it. List.Remove drops only
    /// the first equal entry.
    /// </summary>
    public PickupBase RemovePickup(int _gridX, int _gridY, PickupBase _item)
    {
        PickupBase returnItem = null;
        if (terrain[_gridX, _gridY].Items.Contains(_item))
        {
            returnItem = GetPickup(_gridX, _gridY, _item);
            terrain[_gridX, _gridY].Items.Remove(_item);
        }
        return returnItem;
    }

    /// <summary>
    /// Adds the item, re-sorts the cell with PickupComparer, then spreads local z evenly from 0 to
    /// below 0.8 in sorted order. With four items, zDiff is 0.2 and they sit at 0, 0.2, 0.4 and
    /// 0.6. Every pickup on the cell needs a Graphic.
    /// </summary>
    public void PlacePickup(int _gridX, int _gridY, PickupBase _item)
    {
        terrain[_gridX, _gridY].Items.Add(_item);
        PickupComparer pc = new PickupComparer();
        terrain[_gridX, _gridY].Items.Sort(pc);

        float zPos = 0;
        float zDiff = 0.8f / terrain[_gridX, _gridY].Items.Count;
        // Only the new item is moved onto the cell. The others keep their x and y and have only
        // their local z rewritten.
        _item.Graphic.transform.position = this.transform.position + new Vector3(_gridX, _gridY, 0);
        foreach (PickupBase pickup in terrain[_gridX, _gridY].Items)
        {
            pickup.Graphic.transform.localPosition = new Vector3(pickup.Graphic.transform.localPosition.x, pickup.Graphic.transform.localPosition.y, zPos);
            zPos += zDiff;
        }
    }

    /// <summary>
    /// Clears both the enemy reference and the Occupied bit. Returns null and changes nothing when
    /// the cell has no enemy or lies outside the grid.
    /// </summary>
    public EnemyBase RemoveEnemy(int _gridX, int _gridY)
    {
        EnemyBase returnedEnemy = null;
        if (IsEnemy(_gridX, _gridY))
        {
            returnedEnemy = GetEnemy(_gridX, _gridY);
            terrain[_gridX, _gridY].Enemy = null;
            this.SetGridFlags(new GridPos(_gridX, _gridY), terrain[_gridX, _gridY].Flags & ~GridFlags.Occupied);
        }
        return returnedEnemy;
    }

    /// <summary>
    /// Overwrites any enemy already on the cell and sets Occupied. Has no bounds check.
    /// </summary>
    public void PlaceEnemy(int _gridX, int _gridY, EnemyBase _enemy)
    {
        terrain[_gridX, _gridY].Enemy = _enemy;
        this.SetGridFlags(new GridPos(_gridX, _gridY), terrain[_gridX, _gridY].Flags | GridFlags.Occupied);
    }
    
    /// <summary>
    /// Euclidean distance in cells: (0,0) to (3,4) gives 5.
    /// </summary>
    public float CheckDistance(GridPos g1, GridPos g2)
    {
        float x, y;
        x = (float)(g1.x - g2.x);
        y = (float)(g1.y - g2.y);


        return Mathf.Sqrt((x * x) + (y * y));
    }


    /// <summary>
    /// Collects every cell other than _pos that AllowsItems, keeps only those at the smallest
    /// distance, and returns one of them at random. Returns _pos itself when no cell qualifies.
    /// </summary>
    public GridPos FindRandomSuitableItemPos(GridPos _pos)
    {
        List<GridPos> candidatePositions = new List<GridPos>();
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if (x == _pos.x && y == _pos.y)
                    continue;

                if (AllowsItems(x, y))
                {
                    // A closer cell clears the list and restarts it, while an equally close one is
                    // added. With _pos at (5,5), (5,6) and (4,5) both sit at distance 1 and are
                    // kept, while (6,6) at about 1.41 is dropped.
                    if (candidatePositions.Count > 0)
                    {
                        if (CheckDistance(new GridPos(x, y), _pos) == CheckDistance(candidatePositions[0], _pos))
                            candidatePositions.Add(new GridPos(x, y));
                        if (CheckDistance(new GridPos(x, y), _pos) < CheckDistance(candidatePositions[0], _pos))
                        {
                            candidatePositions.Clear();
                            candidatePositions.Add(new GridPos(x, y));
                        }
                    }
                    else
                    {
                        candidatePositions.Add(new GridPos(x, y));
                    }
                }
            }
        }
        if (candidatePositions.Count > 0)
            return candidatePositions[UnityEngine.Random.Range(0, candidatePositions.Count)];
        return _pos;
    }

    /// <summary>
    /// Uses the same nearest-with-ties search as FindRandomSuitableItemPos, but does not skip _pos,
    /// so a clear _pos is returned at distance 0. With _onlyEnemies, any passable cell without an
    /// enemy or the player also qualifies even when it is not clear. There is no fallback: at least
    /// one cell must qualify, or indexing the empty list throws.
    /// </summary>
    public GridPos GetRandomNearbyClearGridPos(GridPos _pos, bool _onlyEnemies)
    {
        List<GridPos> candidatePositions = new List<GridPos>();
        
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                if (IsClear(x, y) || (_onlyEnemies && (!IsEnemy(x, y) && terrain[x, y].IsPassable && !IsPlayer(x,y))))
                {
                    if (candidatePositions.Count > 0)
                    {
                        if (CheckDistance(new GridPos(x, y), _pos) == CheckDistance(candidatePositions[0], _pos))
                            candidatePositions.Add(new GridPos(x, y));
                        if (CheckDistance(new GridPos(x, y), _pos) < CheckDistance(candidatePositions[0], _pos))
                        {
                            candidatePositions.Clear();
                            candidatePositions.Add(new GridPos(x, y));
                        }
                    }
                    else
                    {
                        candidatePositions.Add(new GridPos(x, y));
                    }
                }
            }
        }
        return candidatePositions[UnityEngine.Random.Range(0, candidatePositions.Count)];
    }

    /// <summary>
    /// Picks a random clear cell that does not hold a DungeonStairsInteraction. Returns (-1, -1)
    /// when no such cell exists.
    /// </summary>
    public GridPos GetMonsterTeleportLocation()
    {
        GridPos returnPos = new GridPos();
        List<GridPos> candidatePositions = new List<GridPos>();
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                bool canBeSpawned = false;
                if (IsClear(x, y))
                    canBeSpawned = true;
                
                foreach (PickupBase pickup in GetPickupList(x, y))
                {
                    if (pickup.GetType() == typeof(DungeonStairsInteraction))
                    {
                        canBeSpawned = false;
                    }
                }
                if(canBeSpawned)
                    candidatePositions.Add(new GridPos(x, y));
            }
        }
        if (candidatePositions.Count <= 0)
        {
            returnPos.x = -1;
            returnPos.y = -1;
        }
        else
        {
            returnPos = candidatePositions[UnityEngine.Random.Range(0, candidatePositions.Count)];
        }
        return returnPos;
    }

    public GridPos GetRandomClearGridPos()
    {
        return this.GetRandomClearGridPos(0);
    }

    /// <summary>
    /// Shrinks the border until twice its value is smaller than both dimensions. For a 5-wide grid,
    /// a border of 3 drops to 2 and only column 2 is scanned. Returns (-1, -1) when no clear cell
    /// lies inside the border.
    /// </summary>
    public GridPos GetRandomClearGridPos(int _border)
    {
        int border = _border;
        while (border * 2 >= xBlocks)
        {
            border--;
        }
        while (border * 2 >= yBlocks)
        {
            border--;
        }

        GridPos returnPos = new GridPos();
        List<GridPos> candidatePositions = new List<GridPos>();
        for (int x = 0 + border; x < xBlocks - border; x++)
        {
            for (int y = 0 + border; y < yBlocks - border; y++)
            {
                if (IsClear(x, y))
                    candidatePositions.Add(new GridPos(x, y));
            }
        }
        if (candidatePositions.Count <= 0)
        {
            returnPos.x = -1;
            returnPos.y = -1;
        }
        else
        {
            returnPos = candidatePositions[UnityEngine.Random.Range(0, candidatePositions.Count)];
        }
        return returnPos;
    }

    /// <summary>
    /// Finds cells whose in-bounds neighbours all carry Destructible. Neighbours off the grid are
    /// ignored, so a corner cell needs only three. The cell itself qualifies if it is Destructible
    /// or, failing that, clear.
    /// </summary>
    public GridPos GetWallSurroundedPos()
    {
        GridPos returnPos = new GridPos();
        List<GridPos> candidatePositions = new List<GridPos>();
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                bool wallSurrounded = true;
                for (int z = x - 1; z < x + 2; z++)
                {
                    for (int zz = y - 1; zz < y + 2; zz++)
                    {
                        if (z != x || zz != y)
                        {
                            if (InBounds(new GridPos(z, zz)))
                            {
                                if ((terrain[z, zz].Flags & GridFlags.Destructible) == 0)
                                {
                                    wallSurrounded = false;
                                }
                            }
                        }
                        if (z == x && zz == y)
                        {
                            if ((terrain[z, zz].Flags & GridFlags.Destructible) == 0)
                            {
                                if (!IsClear(z, zz))
                                    wallSurrounded = false;
                            }
                        }
                    }
                }
                if (wallSurrounded)
                    candidatePositions.Add(new GridPos(x, y));
            }
        }
        // With no candidate, a default GridPos is added and returned.
        if (candidatePositions.Count <= 0)
            candidatePositions.Add(new GridPos());
        return candidatePositions[UnityEngine.Random.Range(0, candidatePositions.Count)];
    }


}
