/*
 * Sets up a vicious swamp city level with a fixed boss and an arena set piece as a child dungeon.
 * It limits god altars to what the player's preparations allow. Build refills the enemy and boss
 * lists after base.Build, then generates the level and registers its handler.
 */
using UnityEngine;
using System;

public class NagaCityDungeon : DungeonBuilderBase
{
	
    public NagaCityDungeon()
    {
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(SwampRegion01));
		regionPool.Add(typeof(SwampRegion02));
		
		enemyLowerBound = 0.75f;
		enemyUpperBound = 0.4f;
		enemyToughness = 1.5f;
		
        childDungeons.Add( new NagaArenaSetPiece() );
        bossTypeList.Add( typeof(NagaPrinceBoss02) );
		
		difficultyRating = Difficulty.Vicious;
		
    }
	
	protected override void PlaceAltars()
	{
		// Altars are placed only in the root level, and only when at least one god type is
		// available.
		if( isRoot && godTypeList.Count >= 1 )
		{
			// Stays 0 unless the preparations hold a Church_Conjunction or a subclass of
			// Church_ChooseGod. Either one sets it to 1, and further matches do not raise it.
			int maxGods = 0;
			foreach( BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations )
			{
				if( slot.GetType() == typeof( Church_Conjunction ) )
				{
					maxGods = 1;
				}
				
				if( slot.GetType().IsSubclassOf(typeof(Church_ChooseGod)) )
				{
					maxGods = 1;
				}
			}
			
			// With three god types and a Church_Conjunction prepared, Min(1,3) = 1 altar event is
			// added. With neither church present, Min(0,3) = 0 and none are added.
			AddMultipleItemEvents(Mathf.Min(maxGods,godTypeList.Count),typeof(AltarSpawnEvent),new object[] { new Chooser( godTypeList.ToArray(), false) } );
		}
	}
	
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
		base.Build(_gridManager,_isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(AcidBlob));
		enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(ViperSerpent));
        enemyTypeList.Add(typeof(DragonSpawn));
		
		// Cleared and refilled so the list holds exactly one boss, even though the constructor
		// already added the same type.
		bossTypeList.Clear();
        bossTypeList.Add(typeof(NagaPrinceBoss02));
        
		BuildLevel(_gridManager, new StandardGenerator(20,20,3,3),new SwampRuinTileset(), _isRoot);
		
		EventManager.AddHandler( new NagaCityHandler() );
	}
}
