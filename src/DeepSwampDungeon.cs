/*
 * Builds a hard swamp river dungeon. The constructor sets regions, bounds, toughness and the naga
 * prince boss. Build gives a fixed eight-type enemy list with no random extras, generates the
 * level and registers a handler. PlaceEnemies flags the Flyable-and-Passable cells, takes the last
 * of them as an anchor and spawns quest interaction points next to it on the player's side, then
 * hands over to the base placement.
 */
using UnityEngine;

public class DeepSwampDungeon : DungeonBuilderBase
{
	public DeepSwampDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
		enemyLowerBound = 0.85f;
		enemyUpperBound = 0.40f;
		enemyToughness = 1.2f;

		bossTypeList.Add(typeof(NagaPrinceBoss01));

		difficultyRating = Difficulty.Hard;
	}


	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		// Clearing removes any types present before this call, so BuildLevel sees only the eight
		// listed below.
		enemyTypeList.Clear();

		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(CubeBlob));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(SlimeZombie));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DragonSpawn));

		base.BuildLevel(_gridManager, new StandardRiverGenerator(20, 20, 3, 3, 4), new SwampTileset(), _isRoot );

		EventManager.AddHandler(new DeepSwampHandler());
	}


	public override void PlaceEnemies( float _placeWeight, float _upperBound )
	{
		// search for the anchor on an extended area, and add quest signposts next to it
		
		int anchorX = -1;
		int anchorY = -1;
		
		// Every matching cell is flagged Occupied and queues its own TerrainReApplyEvent, not only
		// the final anchor, so three matching cells queue three events. The anchor is the last
		// match in column-then-row order.
		for( int i = 0; i < myGrid.xBlocks; ++i )
		{
			for( int j = 0; j < myGrid.yBlocks; ++j )
			{
				if( ((int)myGrid.GetGridFlags(new GridPos(i,j)) & (int)GridFlags.Flyable) > 0 &&
				   ((int)myGrid.GetGridFlags(new GridPos(i,j)) & (int)GridFlags.Passable) > 0 )
				{
					anchorX = i;
					anchorY = j;
					
					myGrid.SetGridFlags( new GridPos(i,j), 
					                     myGrid.GetGridFlags(new GridPos(i,j)) | GridFlags.Occupied );

					// make sure the anchor is suitable terrain
					EventManager.AddEvent(new TerrainReApplyEvent(myGrid));
				}
			}
		}
		
		// Skipped when no cell matched, which leaves only the base placement.
		if( anchorX > -1 )
		{
			// place sign
			GridPos anchorPos = new GridPos(anchorX, anchorY);

			// Both texts are fetched once and shared by every quest point spawned below.
			string msg = TextManager.getTextManager().GetText("Signpost_Blurb");
			string readMsg = TextManager.getTextManager().GetText("Signpost_Read");
			
			// Each of the four checks can spawn its own point. Left and right exclude each other,
			// as do up and down, so at most two points spawn. Player at (2,9), anchor (7,5), with
			// (6,5) and (7,6) clear, gets points at both cells; a player level with the anchor on
			// both axes gets none.
			if( playerPos.x < anchorX && myGrid.IsClear(anchorX-1, anchorY) )
			{
				GridPos signpostPos = new GridPos(anchorX-1, anchorY);

				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, signpostPos,
				                                                     typeof(DeepSwampEvent),
				                                                     (int)SpriteLoader.OverlaySprites.questionMark,
				                                                     msg,
				                                                     readMsg) );
				
				// Each spawned point's cell is flagged Occupied before the base placement runs.
				myGrid.SetGridFlags( signpostPos, 
				                     myGrid.GetGridFlags(signpostPos) | GridFlags.Occupied );
			}
			
			if( playerPos.x > anchorX && myGrid.IsClear(anchorX+1, anchorY) )
			{
				GridPos signpostPos = new GridPos(anchorX+1, anchorY);

				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, signpostPos,
				                                                     typeof(DeepSwampEvent),
				                                                     (int)SpriteLoader.OverlaySprites.questionMark,
				                                                     msg,
				                                                     readMsg) );
				
				myGrid.SetGridFlags( signpostPos, 
				                     myGrid.GetGridFlags(signpostPos) | GridFlags.Occupied );
			}
			
			if( playerPos.y > anchorY && myGrid.IsClear(anchorX, anchorY+1) )
			{
				GridPos signpostPos = new GridPos(anchorX, anchorY+1);

				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, signpostPos,
				                                                     typeof(DeepSwampEvent),
				                                                     (int)SpriteLoader.OverlaySprites.questionMark,
				                                                     msg,
				                                                     readMsg) );
				
				myGrid.SetGridFlags( signpostPos, 
				                     myGrid.GetGridFlags(signpostPos) | GridFlags.Occupied );
			}
			
			if( playerPos.y < anchorY && myGrid.IsClear(anchorX, anchorY-1) )
			{
				GridPos signpostPos = new GridPos(anchorX, anchorY-1);

				EventManager.AddEvent(new QuestInteractionSpawnEvent(myGrid, signpostPos,
				                                                     typeof(DeepSwampEvent),
				                                                     (int)SpriteLoader.OverlaySprites.questionMark,
				                                                     msg,
				                                                     readMsg) );

				myGrid.SetGridFlags( signpostPos, 
				                     myGrid.GetGridFlags(signpostPos) | GridFlags.Occupied );
			}
		}
		
		// Runs last, after the anchor-area cells have been flagged.
		base.PlaceEnemies( _placeWeight, _upperBound );
	}
}
