/*
 * Marks rows 0 to 2 of a 7 by 5 grid Passable, then opens column 3 in rows 3 and 4 as a corridor
 * to the returned target (3,4).
 */
using UnityEngine;

public class GlenrickGenerator : GeneratorBase {

	public GlenrickGenerator(){
		xBlocks = 7;
		yBlocks = 5;
	}
	
	public override GridPos Generate(GridLevel _gridLevel){
		
		GridPos targetPos = base.Generate( _gridLevel );
		targetPos = new GridPos(3, 4);
		
		gridLevel.ResetGrid();
		
		for ( int i=0; i<7; i++ ){
			for ( int j=0; j<3; j++ ){
				gridLevel.SetGridFlags(new GridPos(i, j), GridFlags.Passable );
			}
		}
		
		// Only x 3 is set in rows 3 and 4, so the other twelve cells there keep their reset state.
		gridLevel.SetGridFlags(new GridPos(3, 3), GridFlags.Passable );
		gridLevel.SetGridFlags(new GridPos(3, 4), GridFlags.Passable );
		
		return targetPos;
		
	}
	
}
