/*
 * Builds and reveals a set-piece level, then partially conceals a ring one block in from the edge.
 * The pickup step queues a Jadetooth spawn holding a RealFullRejuvePotionItem and five signposts
 * whose texts come from TextManager.
 */
using UnityEngine;

public class StrangePotionSetPiece : DungeonBuilderBase
{
	public StrangePotionSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new StrangePotionSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);

		RevealGrid();

		// A single index drives rows and columns alike, bounded by xBlocks. With a 7 by 7 block
		// grid, i runs from 1 to 5 and every block with x or y equal to 1 or 5 is concealed, after
		// RevealGrid has run.
		for (int i = 1; i < myGrid.xBlocks - 1; i++) {

			myGrid.PartiallyConcealGrid(i, 1);
			myGrid.PartiallyConcealGrid(i, myGrid.yBlocks - 2);

			myGrid.PartiallyConcealGrid(1, i);
			myGrid.PartiallyConcealGrid(myGrid.xBlocks - 2, i);
		}
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Jadetooth), 7, myGrid, new GridPos(), new RealFullRejuvePotionItem()));

		TextManager textManager = TextManager.getTextManager();

		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("DungeonSign_Jadetooth01") }, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("DungeonSign_Jadetooth02") }, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("DungeonSign_Jadetooth03") }, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("DungeonSign_Jadetooth04") }, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("DungeonSign_Jadetooth05") }, new GridPos());





		base.FinalisePickups();
	}
}
