/*
 * Carves a maze with a depth-first walk over cells two tiles apart. Each time it links two cells
 * it opens the tile between them, and at the end it copies every open cell to the grid as
 * Passable. Each cell remembers the cell it was reached from, so a dead end backtracks along those
 * links until the walk is back at the random entrance. With centrePoint set, an open 3x3 square
 * near the middle is added and becomes the entrance.
 */
using UnityEngine;

public class LabyrinthGenerator : GeneratorBase
{
    private bool centrePoint;

    /// <summary>
    /// direction is the next direction to try from this cell, and originX/originY name the cell it
    /// was reached from; the entrance is its own origin, which marks the end of backtracking.
    /// </summary>
    private struct LabyrinthPos
    {
        public bool open;

        
        public int direction; //0 up 1 right 2 down 3 left

        public int originX;
        public int originY;
    }

    public LabyrinthGenerator(bool _centrePoint) : base ()
    {
        centrePoint = _centrePoint;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        GridPos entrance = base.Generate(_gridLevel);

        gridLevel.ResetGrid();

        LabyrinthPos[,] labyrinth = new LabyrinthPos[xBlocks, yBlocks];

        // Every move is two tiles, so only cells with the entrance's x and y parity are visited;
        // from (3, 4) the walk visits odd x and even y, and the tiles between them are opened only
        // as links.
        entrance = new GridPos(Random.Range(0, xBlocks), Random.Range(0, yBlocks));
        GridPos currentPos = new GridPos(entrance.x, entrance.y);

        labyrinth[currentPos.x, currentPos.y].originX = currentPos.x;
        labyrinth[currentPos.x, currentPos.y].originY = currentPos.y;
        labyrinth[currentPos.x, currentPos.y].open = true;
        labyrinth[currentPos.x, currentPos.y].direction = Random.Range(0, 4);

        bool processComplete = false;
        while (!processComplete)
        {
            //we are at the end
            bool allOpen = true;
            // A cell is finished when every in-bounds cell two steps away is already open; a
            // neighbour past the edge doesn't keep it from finishing.
            if (currentPos.x > 1 && !labyrinth[currentPos.x - 2, currentPos.y].open)
            {
                allOpen = false;
            }
            if (currentPos.x < xBlocks - 2 && !labyrinth[currentPos.x + 2, currentPos.y].open)
            {
                allOpen = false;
            }
            if (currentPos.y > 1 && !labyrinth[currentPos.x, currentPos.y - 2].open)
            {
                allOpen = false;
            }
            if (currentPos.y < yBlocks - 2 && !labyrinth[currentPos.x, currentPos.y + 2].open)
            {
                allOpen = false;
            }
            if (allOpen)
            {
                LabyrinthPos tPos = labyrinth[currentPos.x, currentPos.y];
                // Only the entrance is its own origin, so reaching it with nothing left to open
                // ends the walk.
                if (tPos.originX == currentPos.x && tPos.originY == currentPos.y)
                {
                    processComplete = true;
                }
                else
                {
                    currentPos.x = tPos.originX;
                    currentPos.y = tPos.originY;
                }
            }
            else
            {
                int destX = -1;
                int destY = -1;
                switch (labyrinth[currentPos.x, currentPos.y].direction)
                {
                    case 0: //up
                        destX = currentPos.x;
                        destY = currentPos.y - 2;
                        break;
                    case 1: //right
                        destX = currentPos.x + 2;
                        destY = currentPos.y;
                        break;
                    case 2: //down
                        destX = currentPos.x;
                        destY = currentPos.y + 2;
                        break;
                    case 3: //left
                        destX = currentPos.x - 2;
                        destY = currentPos.y;
                        break;
                }

                bool canMove = false;
                if (destX > -1 && destX < xBlocks && destY > -1 && destY < yBlocks && !labyrinth[destX, destY].open)
                {
                    canMove = true;
                }

                if (canMove)
                {
                    switch (labyrinth[currentPos.x, currentPos.y].direction)
                    {
                        case 0:
                            labyrinth[currentPos.x, currentPos.y - 1].open = true;
                            break;
                        case 1:
                            labyrinth[currentPos.x + 1, currentPos.y].open = true;
                            break;
                        case 2:
                            labyrinth[currentPos.x, currentPos.y + 1].open = true;
                            break;
                        case 3:
                            labyrinth[currentPos.x - 1, currentPos.y].open = true;
                            break;
                    }
                    
                    // The new cell records where it came from, so the walk can return here from a
                    // dead end.
                    labyrinth[destX, destY].originX = currentPos.x;
                    labyrinth[destX, destY].originY = currentPos.y;

                    currentPos.x = destX;
                    currentPos.y = destY;

                    labyrinth[currentPos.x, currentPos.y].open = true;
                    // Each newly reached cell starts from a random direction, so the order of
                    // tries differs from cell to cell.
                    labyrinth[currentPos.x, currentPos.y].direction = Random.Range(0, 4);
                }
                else
                {
                    //move to the next direction
                    labyrinth[currentPos.x, currentPos.y].direction += 1;
                    // Directions wrap from 3 back to 0; an unfinished cell has at least one legal
                    // move, so at most three turns are needed to find it.
                    if (labyrinth[currentPos.x, currentPos.y].direction > 3)
                    {
                        labyrinth[currentPos.x, currentPos.y].direction = 0;
                    }
                }

            }
        }
        
        for (int x = 0; x < xBlocks; x++)
        {
            for (int y = 0; y < yBlocks; y++)
            {
                GridPos tPos = new GridPos(x, y);
                if (labyrinth[x, y].open)
                {
                    gridLevel.SetGridFlags(tPos, GridFlags.Passable);
                }
            }
        }
        
        if (centrePoint)
        {
            // Adding the entrance's parity keeps the centre on the visited lattice: an entrance at
            // (7, 4) gives (11, 10), and the 3x3 square opened around it joins the maze.
            int cX = 10 + entrance.x % 2;
            int cY = 10 + entrance.y % 2;
            entrance.x = cX;
            entrance.y = cY;
            for (int x = cX-1; x < cX+2; x++)
            {
                for (int y = cY-1; y < cY+2; y++)
                {
                    GridPos tPos = new GridPos(x, y);
                    gridLevel.SetGridFlags(tPos, GridFlags.Passable);
                }
            }
        }
        
        return entrance;
    }
}
