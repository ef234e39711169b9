/*
 * Marks a 3 by 3 Passable block in rows 0 to 2 of a 3 by 5 grid, then a one-cell corridor up
 * column 1 to the returned target (1,4).
 */
using UnityEngine;

public class CultGoatGenerator : GeneratorBase {

	public CultGoatGenerator(){
		xBlocks = 3;
		yBlocks = 5;
	}

	public override GridPos Generate(GridLevel _gridLevel){
		
		GridPos targetPos = base.Generate( _gridLevel );
		targetPos = new GridPos(1, 4);

		gridLevel.ResetGrid();

		for ( int i=0; i<3; i++ ){
			for ( int j=0; j<3; j++ ){
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable );
			}
		}

		// Cells (0,3), (2,3), (0,4) and (2,4) keep their reset state.
		gridLevel.SetGridFlags(new GridPos(1, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(1, 4), GridFlags.Passable );

		return targetPos;

	}

}
