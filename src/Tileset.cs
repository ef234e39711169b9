/*
 * Turns a tile sheet and a set of neighbourhood rules into sprites on a GridLevel.
 * TilePattern.Match reads the flags of a cell and its eight neighbours and tests them against nine
 * stored masks; on request it also adds one of its tiles as a sprite and records an AppliedPattern
 * on the cell. Tileset.ApplyTo claims the grid, runs every fixed rule over every cell, then
 * scatters optional rules at random cells. ReApplyTo later redraws only Dirty cells and reuses the
 * recorded tile numbers, so earlier random picks stay stable.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One rule: nine flag masks, the candidate tile indices, the sprite level, an application range
/// that ApplyTo reads only for optional rules, and whether a match marks the cell with Effect.
/// </summary>
public class TilePattern
{
    protected Tileset parentTileset;
    /// <summary>
    /// Truncated from the float constructor arguments. ApplyTo draws a count from min up to but not
    /// including max; the default pair of -1 yields zero.
    /// </summary>
    protected int minApplications;
    protected int maxApplications;
    protected SpriteLevel spriteLevel;
    protected List<int> tiles;
    /// <summary>
    /// Slot i tests the cell at x offset (i % 3) - 1 and y offset (i / 3) - 1, so slot 4 is the
    /// cell itself.
    /// </summary>
    protected GridFlags[] flagPattern;
    protected bool setEffectFlag;

    /// <summary>
    /// Every slot starts at All, so a rule constrains only the slots it later sets. The float
    /// bounds are cast to int, so 35.9 would become 35.
    /// </summary>
    public TilePattern(Tileset _parentTileset, SpriteLevel _spriteLevel, float _minApplications = -1, float _maxApplications = -1)
    {
        parentTileset = _parentTileset;
        spriteLevel = _spriteLevel;
        minApplications = (int)_minApplications;
        maxApplications = (int)_maxApplications;
        tiles = new List<int>();
        flagPattern = new GridFlags[9];
        for (int i = 0; i < 9; i++)
        {
            flagPattern[i] = GridFlags.All;
        }
        setEffectFlag = false;
    }

    public int MinApplications
    {
        get { return minApplications; }
    }

    public int MaxApplications
    {
        get { return maxApplications; }
    }

    public SpriteLevel SpriteLevel
    {
        get { return spriteLevel; }
    }

    public bool SetEffectFlag
    {
        get { return setEffectFlag; }
        set { setEffectFlag = value; }
    }

    /// <summary>
    /// Duplicates are kept, so adding the same index twice doubles its odds in Match's random pick.
    /// </summary>
    public void AddTile(int _tile)
    {
        tiles.Add(_tile);
    }

    /// <summary>
    /// Arguments arrive row by row from y+1 down to y-1, so _p1 lands in slot 6, which is (x-1,
    /// y+1), and _p9 lands in slot 2, which is (x+1, y-1).
    /// </summary>
    public void SetFlagPattern(GridFlags _p1, GridFlags _p2, GridFlags _p3,
        GridFlags _p4, GridFlags _p5, GridFlags _p6,
        GridFlags _p7, GridFlags _p8, GridFlags _p9)
    {
        flagPattern[6] = _p1;
        flagPattern[7] = _p2;
        flagPattern[8] = _p3;
        flagPattern[3] = _p4;
        flagPattern[4] = _p5;
        flagPattern[5] = _p6;
        flagPattern[0] = _p7;
        flagPattern[1] = _p8;
        flagPattern[2] = _p9;
    }

    /// <summary>
    /// Takes the same zero-based position as SetFlagPattern's arguments: 0–2 map to slots 6–8, 3–5
    /// stay put, and 6–8 map to 0–2 through % 6. For example, 7 becomes slot 1.
    /// </summary>
    public void SetFlag(int _flag, GridFlags _p)
    {
        if (_flag < 3)
        {
            _flag += 6;
        }
        else
        {
            _flag = _flag % 6;
        }
        flagPattern[_flag] = _p;
    }

    /// <summary>
    /// Returns false at once for a rule with no tiles. With _apply false it only tests, which is
    /// how ReApplyTo re-checks a recorded rule without drawing a new random tile.
    /// </summary>
    public bool Match(GridLevel _grid, GridPos _pos, bool _apply)
    {
        if (tiles.Count == 0)
        {
            return false;
        }
        GridPos p = new GridPos();
        bool match = true;
        for (int i = 0; i < 9; i++)
        {
            p.x = _pos.x + (i % 3) - 1;
            p.y = _pos.y + (i / 3) - 1;
            // A neighbour off the grid is replaced by the centre, so at (0, 0) slots 0, 1, 2, 3
            // and 6 all read the centre's own flags.
            if (p.x < 0 || p.y < 0 || p.x >= _grid.xBlocks || p.y >= _grid.yBlocks)
            {
                p.x = _pos.x;
                p.y = _pos.y;
            }
            int flagTest = (int)_grid.GetGridFlags(p);
            //Because we are adding petrification by a special graphic path, we need to update the flags to account for it.
            if (_grid.terrain[p.x, p.y].PetrifiedSpriteNumber > 0)
            {
                // Only the local copy changes: a petrified cell is tested as lacking Passable and
                // having Destructible, whatever its stored flags hold.
                flagTest = flagTest & ~((int)GridFlags.Passable);
                flagTest = flagTest | (int)GridFlags.Destructible;
            }
            if (((int)(flagPattern[i]) & (int)GridFlags.Exact) > 0)
            {
                // The cell's Effect bit takes part only when the slot itself includes Effect.
                // Otherwise it is stripped first, so a cell that gained Effect still matches the
                // same exact rule on a later test.
                if (((int)(flagPattern[i]) & ((int)(GridFlags.Effect))) > 0)
                {
                    match &= ((int)(flagPattern[i]) & (int)GridFlags.All) == (flagTest & (int)GridFlags.All);
                    // These logs fire only when the tested cell has the Player bit, and they print
                    // the running result.
                    if ((flagTest & (int)GridFlags.Player) > 0) Debug.Log("Tileset application 1: " + match);
                }
                else
                {
                    match &= ((int)(flagPattern[i]) & (int)GridFlags.All) == ((flagTest & ~((int)GridFlags.Effect)) & (int)GridFlags.All);
                    if ((flagTest & (int)GridFlags.Player) > 0) Debug.Log("Tileset application 2: " + match);
                }
            }
            else
            {
                // A non-exact slot passes when the cell shares at least one bit with it; an All
                // slot therefore rejects only a cell with no bit inside All.
                match &= (flagTest & (int)(flagPattern[i])) > 0;
                if ((flagTest & (int)GridFlags.Player) > 0) Debug.Log("Tileset application 3: " + match);
            }
            if (((int)(flagPattern[i]) & ~((int)GridFlags.All)) > 0)
            {
                // Bits of the slot outside All act as exclusions: the slot is shifted right by
                // NegativeShift, and the cell must share none of the resulting bits.
                match &= (((int)(flagPattern[i]) >> (int)GridFlags.NegativeShift) & flagTest) <= 0;
                if ((flagTest & (int)GridFlags.Player) > 0) Debug.Log("Tileset application 4: " + match);
            }
            if (!match)
            {
                return false;
            }
        }
        if (match && _apply)
        {
            
            // With integer arguments, Random.Range excludes its upper bound, so each entry in
            // tiles is equally likely; with a single tile the random call is skipped.
            int tileNumber = tiles[0];
            if (tiles.Count > 1)
            {
                tileNumber = tiles[UnityEngine.Random.Range(0, tiles.Count)];
            }
            SpriteBase sprite = parentTileset.GetTile(tileNumber);
            _grid.terrain[_pos.x, _pos.y].AddSprite(sprite, spriteLevel);
            // Recording the tile number alongside the rule lets ReApplyTo redraw the same tile
            // instead of drawing again.
            _grid.terrain[_pos.x, _pos.y].appliedPatterns.Add(new AppliedPattern(tileNumber, this));
            
            if (setEffectFlag)
            {
                // ApplyTo skips cells carrying Effect when scattering optional rules, so a cell
                // hit by such a rule takes no further optional rule.
                _grid.SetGridFlags(_pos, _grid.GetGridFlags(_pos) | GridFlags.Effect);
            }
        }
        return true;
    }
}

/// <summary>
/// Pairs a drawn tile index with the rule that drew it; ReApplyTo compares the rule by reference.
/// </summary>
public struct AppliedPattern
{
    public int tileNumber;
    public TilePattern pattern;

    public AppliedPattern(int _tileNumber, TilePattern _pattern)
    {
        tileNumber = _tileNumber;
        pattern = _pattern;
    }
}

public class Tileset
{
    protected int numTiles;
    protected int width;
    protected int height;
    protected float spriteWidth;
    protected float spriteHeight;
    /// <summary>
    /// Passed to CreateSprite for each tile, so a change affects only sprites created after it.
    /// </summary>
    protected float hueShift;
    protected string tilesetSpriteName;
    protected List<TilePattern> tilePatterns;
    protected List<TilePattern> optionalTilePatterns;
    /// <summary>
    /// GetCustomTile returns null for any type with no entry here.
    /// </summary>
    protected Dictionary<CustomTileGraphic, int> customTileGraphics;

    public Tileset(string _tilesetSpriteName, int _width, int _height)
    {
        tilesetSpriteName = _tilesetSpriteName;
        width = _width;
        height = _height;
        spriteWidth = width * 30.0f;
        spriteHeight = height * 30.0f;
        hueShift = 0.0f;
        tilePatterns = new List<TilePattern>();
        optionalTilePatterns = new List<TilePattern>();
        customTileGraphics = new Dictionary<CustomTileGraphic,int>();
    }

    public float HueShift
    {
        get { return hueShift; }
        set { hueShift = value; }
    }

    /// <summary>
    /// Indices run row by row across width columns in 30-unit cells. With width 17, index 40 is
    /// column 6, row 2, which gives the values 180, 60, 210 and 90.
    /// </summary>
    public SpriteBase GetTile(int _tileNumber)
    {
        Vector4 uv;
        float x = (float)(_tileNumber % width);
        float y = (float)(_tileNumber / width);
        uv = new Vector4(x * 30.0f, y * 30.0f, (x + 1.0f) * 30.0f, (y + 1.0f) * 30.0f);
        return SpriteLoader.GetSpriteLoader().CreateSprite(tilesetSpriteName, uv, 1f, 1f, hueShift);
    }

    public SpriteBase GetCustomTile(CustomTileGraphic _tileType)
    {
        if(customTileGraphics.ContainsKey(_tileType))
        {
            return GetTile(customTileGraphics[_tileType]);
        }
        else return null;
    }

    public void ApplyTo(GridLevel _grid)
    {
        // Sets the grid's Tileset first; ReApplyTo later returns 0 for a grid whose Tileset is
        // some other instance.
        _grid.Tileset = this;
        // Every fixed rule is tried at every cell in list order, so a cell collects one sprite
        // from each rule that matches, and an Effect bit set here is visible to the rules tried
        // after it.
        for(int y = 0; y < _grid.yBlocks; y++)
        {
            for(int x = 0; x < _grid.xBlocks; x++)
            {
                GridPos p = new GridPos(x, y);
                foreach(TilePattern pattern in tilePatterns)
                {
                    pattern.Match(_grid, p, true);
                }
            }
        }
        if(optionalTilePatterns.Count > 0)
        {
            GridPos p;
            int applications;
            int n;
            int check;
            foreach(TilePattern pattern in optionalTilePatterns)
            {
                applications = 0;
                check = 0;
                // With integer arguments, RandomRange excludes the maximum. A bound pair of (-1,
                // -1) returns -1, which is clamped to 0 so the rule is skipped.
                n = UnityEngine.Random.RandomRange(pattern.MinApplications, pattern.MaxApplications);
                if (n < 0) n = 0;
                // Capping draws at 2n ends the loop even when few cells qualify; for n = 40, at
                // most 80 cells are tried, and fewer than 40 hits may result.
                while(applications < n && check < (n * 2))
                {
                    check++;
                    p = new GridPos(UnityEngine.Random.RandomRange(0, _grid.xBlocks), UnityEngine.Random.RandomRange(0, _grid.yBlocks));
                    // Effect cells are rejected before Match runs, so a rule with SetEffectFlag
                    // never lands twice on the same cell.
                    if ((_grid.terrain[p.x, p.y].Flags & GridFlags.Effect) == GridFlags.None && pattern.Match(_grid, p, true))
                    {
                        applications++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// This redraws only cells flagged Dirty and returns how many were redrawn. Grids drawn by a
    /// different tileset are left untouched.
    /// </summary>
    public int ReApplyTo(GridLevel _grid)
    {
        if(_grid.Tileset != this)
        {
            return 0;
        }
        int applications = 0;
        for (int y = 0; y < _grid.yBlocks; y++)
        {
            for (int x = 0; x < _grid.xBlocks; x++)
            {
                if ((_grid.terrain[x, y].Flags & GridFlags.Dirty) > 0)
                {
                    applications++;
                    GridBlock block = _grid.terrain[x, y];
                    block.ClearSprites();
                    int appliedPatternIndex = 0;
                    // The old list is copied before it is cleared, because the walk below reads
                    // the previous entries while it refills block.appliedPatterns.
                    List<AppliedPattern> previousAppliedPatterns = new List<AppliedPattern>(block.appliedPatterns);
                    block.appliedPatterns.Clear();
                    GridPos p = new GridPos(x, y);
                    // Entries were recorded in the order rules were applied, which follows
                    // tilePatterns, so one index walks both lists in step.
                    foreach(TilePattern pattern in tilePatterns)
                    {
                        if (appliedPatternIndex < previousAppliedPatterns.Count)
                        {
                            if (previousAppliedPatterns[appliedPatternIndex].pattern == pattern)
                            {
                                // The recorded rule is re-tested without applying, and its old
                                // tile is reused if it still passes. If it fails, the entry is
                                // dropped, but the index still advances.
                                if (pattern.Match(_grid, p, false))
                                {
                                    int num = previousAppliedPatterns[appliedPatternIndex].tileNumber;
                                    SpriteBase spr = GetTile(num);
                                    block.AddSprite(spr, pattern.SpriteLevel);
                                    block.appliedPatterns.Add(new AppliedPattern(num, pattern));
                                }
                                appliedPatternIndex++;
                            }
                            else
                            {
                                // A rule with no recorded entry at this point gets a normal
                                // applying test, which may add a freshly drawn tile.
                                pattern.Match(_grid, p, true);
                            }
                        }
                        else
                        {
                            pattern.Match(_grid, p, true);
                        }
                    }
                    // Leftover entries belong to rules the walk never met, such as optional ones,
                    // which ApplyTo records after all fixed rules; each is kept only if it still
                    // passes.
                    for (; appliedPatternIndex < previousAppliedPatterns.Count; appliedPatternIndex++)
                    {
                        if (previousAppliedPatterns[appliedPatternIndex].pattern.Match(_grid, p, false))
                        {
                            int num = previousAppliedPatterns[appliedPatternIndex].tileNumber;
                            SpriteBase spr = GetTile(num);
                            block.AddSprite(spr, previousAppliedPatterns[appliedPatternIndex].pattern.SpriteLevel);
                            block.appliedPatterns.Add(new AppliedPattern(num, previousAppliedPatterns[appliedPatternIndex].pattern));
                        }
                    }
                    if(block.PetrifiedSpriteNumber > 0)
                    {
                        // A petrified sprite is added at wall level after the pattern sprites.
                        block.AddSprite(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(block.PetrifiedSpriteNumber, 1.0f, 1.0f), SpriteLevel.Wall);
                    }
                    // Clearing Dirty keeps the next call from redrawing this cell again.
                    _grid.SetGridFlags(p, _grid.terrain[x, y].Flags & ~(GridFlags.Dirty));
                }
            }
        }
        return applications;
    }
}
