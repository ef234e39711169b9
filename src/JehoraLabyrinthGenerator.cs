/// <summary>
/// Carves a random maze into an 11 by 11 grid using a depth-first walk with backtracking. Rooms sit
/// at odd coordinates, and the cell between two rooms opens only when the walk crosses it. Each
/// LabyrinthPos stores its room's back-link, which replaces an explicit stack. Open cells become
/// Passable in the GridLevel. With centrePoint, a 3 by 3 block is opened at the centre and returned
/// as the start instead of (1, 1).
/// </summary>
public class JehoraLabyrinthGenerator : GeneratorBase
{
	/// <summary>
	/// direction is the next way to try (0 is y-2, 1 is x+2, 2 is y+2, 3 is x-2); originX/originY
	/// is the room this one was entered from.
	/// </summary>
	struct LabyrinthPos
	{
		public bool open;
		public int direction;
		public int originX;
		public int originY;
	}
	private bool centrePoint;

	public JehoraLabyrinthGenerator(bool _centrePoint)
	{
        this.centrePoint = _centrePoint;
		this.xBlocks = 11;
        this.yBlocks = 11;
	}

	public override GridPos Generate(GridLevel _gridLevel)
	{
		GridPos result = base.Generate(_gridLevel);
		this.gridLevel.ResetGrid();
		
		LabyrinthPos[,] labyrinthPos = new LabyrinthPos[this.xBlocks, this.yBlocks];

		result = new GridPos(1, 1);
		GridPos curPos = new GridPos(result.x, result.y);
		// The start room points back to itself, which is how the backtrack below recognises it and
		// stops.
		labyrinthPos[curPos.x, curPos.y].originX = curPos.x;
		labyrinthPos[curPos.x, curPos.y].originY = curPos.y;
		labyrinthPos[curPos.x, curPos.y].open = true;
		labyrinthPos[curPos.x, curPos.y].direction = UnityEngine.Random.Range(0, 4);

		bool complete = false;
		while (!complete)
		{
			// Stays true only when every in-bounds room two steps away is already open; a room at
			// x = 1 skips the x-2 test.
			bool moveBack = true;
			if (curPos.x > 1 && !labyrinthPos[curPos.x - 2, curPos.y].open)
			{
				moveBack = false;
			}
			if (curPos.x < this.xBlocks - 2 && !labyrinthPos[curPos.x + 2, curPos.y].open)
			{
				moveBack = false;
			}
			if (curPos.y > 1 && !labyrinthPos[curPos.x, curPos.y - 2].open)
			{
				moveBack = false;
			}
			if (curPos.y < this.yBlocks - 2 && !labyrinthPos[curPos.x, curPos.y + 2].open)
			{
				moveBack = false;
			}
			
			if (moveBack)
			{
				LabyrinthPos labyrinthPosStep = labyrinthPos[curPos.x, curPos.y];
                
                // Only the start room has itself as origin, so reaching it with no unopened
                // neighbours ends the walk.
                if (labyrinthPosStep.originX == curPos.x && labyrinthPosStep.originY == curPos.y)
                {
                    complete = true;
                }
                curPos.x = labyrinthPosStep.originX;
				curPos.y = labyrinthPosStep.originY;
			}
			else
			{

                int tempX = -1;
                int tempY = -1;
                switch (labyrinthPos[curPos.x, curPos.y].direction)
				{
				case 0:
                    tempX = curPos.x;
                    tempY = curPos.y - 2;
					break;
				case 1:
					tempX = curPos.x + 2;
					tempY = curPos.y;
					break;
				case 2:
					tempX = curPos.x;
					tempY = curPos.y + 2;
					break;
				case 3:
					tempX = curPos.x - 2;
					tempY = curPos.y;
					break;
				}
				bool canMove = false;
				// Rejects targets off the grid, such as x + 2 = 11 from x = 9, and rooms already
				// visited.
				if (tempX > -1 && tempX < this.xBlocks && tempY > -1 && tempY < this.yBlocks && !labyrinthPos[tempX, tempY].open)
				{
					canMove = true;
				}

				if (canMove) 
				{
					// Opens the wall cell halfway between the current room and the target.
					switch (labyrinthPos[curPos.x, curPos.y].direction)
					{
					case 0:
						labyrinthPos[curPos.x, curPos.y - 1].open = true;
						break;
					case 1:
						labyrinthPos[curPos.x + 1, curPos.y].open = true;
						break;
					case 2:
						labyrinthPos[curPos.x, curPos.y + 1].open = true;
						break;
					case 3:
						labyrinthPos[curPos.x - 1, curPos.y].open = true;
						break;
					}
					labyrinthPos[tempX, tempY].originX = curPos.x;
                    labyrinthPos[tempX, tempY].originY = curPos.y;
					curPos.x = tempX;
					curPos.y = tempY;
					labyrinthPos[curPos.x, curPos.y].open = true;
					labyrinthPos[curPos.x, curPos.y].direction = UnityEngine.Random.Range(0, 4);
				} 
				else 
				{

					// Because moveBack was false, some neighbour is free, so cycling 0 to 3 finds
					// it within four tries.
					labyrinthPos[curPos.x, curPos.y].direction++;
					if (labyrinthPos[curPos.x, curPos.y].direction > 3) 
					{
						labyrinthPos[curPos.x, curPos.y].direction = 0;
					}
				}
			}
		}

		for (int y = 0; y < this.xBlocks; y++)
		{
			for (int x = 0; x < this.yBlocks; x++)
			{
				GridPos gridPos = new GridPos(y, x);
				// The first array index is passed as the GridPos x.
				if (labyrinthPos[y, x].open)
				{
					this.gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
				}

			}
		}

        if (centrePoint)
        {
            // With 11 blocks and a start x of 1: 11 / 2 - 1 + 1 % 2 = 5 - 1 + 1 = 5.
            int centreX = this.xBlocks / 2 - 1 + result.x % 2;
            int centreY = this.yBlocks / 2 - 1 + result.y % 2;

            result.x = centreX;
            result.y = centreY;

            for (int i = centreX - 1; i < centreX + 2; i++)
            {
                for (int j = centreY - 1; j < centreY + 2; j++)
                {
                    GridPos gridPos = new GridPos(i, j);
                    gridLevel.SetGridFlags(gridPos, GridFlags.Passable);
                }
            }
        }

		return result;
	}
}
