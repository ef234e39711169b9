/*
 * Fills the grid with Passable tiles, stamps square rooms of Destructible tiles at random spots,
 * then scatters single Flyable tiles. By default a room is placed only where its area plus one
 * extra row and column holds no Destructible tile, trying up to 150 positions. With roomOverlap,
 * each room first clears a one-tile Passable border and then overwrites whatever is there.
 * Generate returns the base entrance (-1, -1) unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class OasisGenerator : GeneratorBase
{
    private int roomNumber;
    private int maxRoomSize;
    private int minRoomSize;

    private int waterBlocks;

    private bool roomOverlap;

    public OasisGenerator(int _roomNumber, int _xBlocks, int _yBlocks, int _minRoomSize, int _maxRoomSize, bool _roomOverlap, int _waterBlocks) : base()
    {
        roomNumber = _roomNumber;
        maxRoomSize = _maxRoomSize;
        minRoomSize = _minRoomSize;
        // A maximum below 2 is raised to 2; minRoomSize is kept as given.
        if (maxRoomSize < 2)
            maxRoomSize = 2;
        roomOverlap = _roomOverlap;
        waterBlocks = _waterBlocks;
        xBlocks = _xBlocks;
        yBlocks = _yBlocks;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos entrance = base.Generate(_gridLevel);

        Debug.Log("STARTED GENERATING");

        gridLevel.ResetGrid();

        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                GridPos thesePos = new GridPos(x, y);
                gridLevel.SetGridFlags(thesePos, GridFlags.Passable);
            }
        }

        List<Vector3> rooms = new List<Vector3>();
        int numFree = 999;
        // With 20 by 20 blocks, fillTarget is floor(400 / 2.1) = 190.
        int fillTarget = Mathf.FloorToInt((float)(xBlocks * yBlocks) / 2.1f);
        for (int de = 0; de < roomNumber; de++)
        {
            numFree = gridLevel.CountDirt();
            // If CountDirt is under fillTarget before a room, the whole grid is set back to
            // Passable, removing any rooms already stamped.
            if (numFree < fillTarget)
            {
                for (int x = 0; x < xBlocks; x++)
                {
                    for (int y = 0; y < yBlocks; y++)
                    {
                        GridPos thesePos = new GridPos(x, y);
                        gridLevel.SetGridFlags(thesePos, GridFlags.Passable);

                    }
                }
            }

            //place a room randomly
            int roomSize = Random.Range(minRoomSize, maxRoomSize+1);
            // roomSize includes maxRoomSize, and the int Random.Range excludes its upper bound, so
            // a room ends at most at xBlocks - 2 and yBlocks - 2. Size 5 on 20 blocks gives roomX
            // in 1..14, with the last tile at x = 18.
            int roomX = Random.Range(1, xBlocks - roomSize);
            int roomY = Random.Range(1, yBlocks - roomSize);

            if (!roomOverlap)
            {
                bool needsNewPos = true;
                int counter = 150;

                while (needsNewPos && counter > 0) //check if clear
                {
                    counter--;
                    needsNewPos = false;
                    // The check covers roomSize + 1 tiles on each axis, one past the room's far
                    // edges but not its near ones.
                    for (int x = roomX; x < roomX + roomSize + 1; x++)
                    {
                        for (int y = roomY; y < roomY + roomSize + 1; y++)
                        {
                            if ((gridLevel.GetGridFlags(new GridPos(x, y)) & GridFlags.Destructible) > 0)
                                needsNewPos = true;
                        }
                    }
                    if (!needsNewPos) //situation looks good, let's try spawn a room!
                    {
                        // Setting counter to 0 ends the retries after this placement; if all 150
                        // positions collide, no room is added for this index.
                        counter = 0;
                        GridPos tempPos = new GridPos();
                        for (int x = roomX; x < roomX + roomSize; x++)
                        {
                            for (int y = roomY; y < roomY + roomSize; y++)
                            {
                                tempPos.x = x;
                                tempPos.y = y;
                                //only spawn with some randomization to prevent too squared rooms, don't spawn corners!
                                bool spawnable = true;
                                if (x == roomX || x == roomX + roomSize - 1)
                                {
                                    if (y == roomY || y == roomY + roomSize - 1)
                                    {
                                        // Each of the four corner tiles is skipped with a
                                        // one-in-two chance.
                                        if (Random.Range(0, 2) == 1)
                                            spawnable = false;
                                    }
                                }
                                if (spawnable)
                                    gridLevel.SetGridFlags(new GridPos(x, y), GridFlags.Destructible);

                            }
                        }
                    }
                    else //otherwise try a new position!
                    {
                        roomSize = Random.Range(minRoomSize, maxRoomSize+1);
                        roomX = Random.Range(1, xBlocks - roomSize);
                        roomY = Random.Range(1, yBlocks - roomSize);
                    }
                }
            }
            else
            {
                GridPos tempPos = new GridPos();
                // The surrounding ring, one tile wider, is cleared first and only where in bounds,
                // so older rooms touching this one are cut back to Passable there.
                for (int x = roomX - 1; x < roomX + roomSize + 1; x++)
                {
                    for (int y = roomY - 1; y < roomY + roomSize + 1; y++)
                    {
                        tempPos.x = x;
                        tempPos.y = y;
                        if (gridLevel.InBounds(tempPos))
                            gridLevel.SetGridFlags(tempPos, GridFlags.Passable);

                    }
                }

                for (int x = roomX; x < roomX + roomSize; x++)
                {
                    for (int y = roomY; y < roomY + roomSize; y++)
                    {
                        tempPos.x = x;
                        tempPos.y = y;
                        gridLevel.SetGridFlags(tempPos, GridFlags.Destructible);

                    }
                }
            }
        }

        //add in some water

        for (int tt = 0; tt < waterBlocks; tt++)
        {
            // Positions fall in 1..xBlocks-2 and 1..yBlocks-2 and can repeat, so fewer than
            // waterBlocks distinct tiles may change.
            GridPos waterPos = new GridPos(Random.Range(1, xBlocks-1), Random.Range(1, yBlocks-1));
            gridLevel.SetGridFlags(waterPos, GridFlags.Flyable);
        }

        Debug.Log("DONE GENERATING");
        return entrance;
    }
}
