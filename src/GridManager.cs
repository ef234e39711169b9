/*
 * Builds and shows a dungeon run. On wake it registers the gameplay event handlers and lays out a
 * tiled backdrop. It then creates the dungeon from the type chosen in InfoCarrier, attaches the
 * quest set pieces that apply to it, and builds it with this manager. Grid levels are collected
 * through AddGridLevel. SetCurrentGrid shows one level by parking every collected level at y = -20
 * and centring the chosen one.
 */
using UnityEngine;
using System.Collections.Generic;


public class GridManager : MonoBehaviour
{
	
	GridLevel currentGrid;
	List<GridLevel> gridStack;
	DDGameObject dungeonBackdrop;
	DungeonBuilderBase rootDungeon;
	
	public DungeonBuilderBase RootDungeon
	{
		get{ return rootDungeon; } 
		set{ rootDungeon = value; }
	}
	
	public GridLevel CurrentGrid
	{
		get { return currentGrid; }
	}
	
	public List<GridLevel> GridStack
	{
		get { return gridStack; }
	}
	
	void Awake ()
	{
		this.SetupHandlers();
		dungeonBackdrop = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Backdrop", 30, 30, 20, 20);
		dungeonBackdrop.Visible = true;
		dungeonBackdrop.transform.position = new Vector3(0, 0, 20.0f);
		// A negative mip bias selects sharper mip levels; the lines after it tile the texture 20
		// times on each axis.
		dungeonBackdrop.renderer.material.mainTexture.mipMapBias = -1;
		dungeonBackdrop.renderer.material.mainTextureScale = new Vector2(20, 20);
		dungeonBackdrop.renderer.material.mainTextureOffset = new Vector2(0.02f, 0.02f);
		// Built from the type stored in InfoCarrier.Dungeon and published as GameManager.dungeon
		// before Build runs.
		DungeonBuilderBase myDungeon = (DungeonBuilderBase)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().Dungeon);
		GameManager.dungeon = myDungeon;
		// Created before Build receives this manager, so AddGridLevel has a list from that point
		// on.
		gridStack = new List<GridLevel>();
	
		foreach(QuestBase q in InfoCarrier.GetInfoCarrier().QuestData)
		{
			// A quest is kept when it is active, has a set piece, and is either tied to this
			// dungeon type or tied to no dungeon and no region. A quest tied to another dungeon
			// type is skipped.
			if(q.Active && q.SetPiece != null && (q.Dungeon == null || q.Dungeon == myDungeon.GetType()) && (q.Dungeon == myDungeon.GetType() || q.RegionType == null))
			{
	
				DungeonBuilderBase questDungeon = (DungeonBuilderBase)InstanceBuilder.Build(q.SetPiece);
				myDungeon.ChildDungeons.Add(questDungeon);
			}
		}
		myDungeon.Build(this, true);
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void SetupHandlers()
	{
		EventManager.AddHandler(new ScoreHandler());
		EventManager.AddHandler(new TerrainChangeHandler());
		EventManager.AddHandler(new EnemySpawnHandler());
		EventManager.AddHandler(new EnemyDropHandler());
		EventManager.AddHandler(new BaseItemGenerationHandler());
		EventManager.AddHandler(new PickupHandler());
		EventManager.AddHandler(new EnchantmentHandler());		
		EventManager.AddHandler(new BloodPickupHandler());
		EventManager.AddHandler(new DungeonExitHandler());
		EventManager.AddHandler(new DungeonStairsHandler());
		EventManager.AddHandler(new SignpostHandler());
		EventManager.AddHandler(new GoldPickupHandler());
		EventManager.AddHandler(new AttackPickupHandler());
		EventManager.AddHandler(new HealthPickupHandler());
		EventManager.AddHandler(new ManaPickupHandler());
		EventManager.AddHandler(new ShopInteractionHandler());
		EventManager.AddHandler(new GlowPickupHandler());
		EventManager.AddHandler(new GodHandler());
		
		// Aura handling is left out of puzzle dungeons; the flag is read through
		// GameManager.infoCarrier.
		if(!GameManager.infoCarrier.IsPuzzleDungeon)
		{
			EventManager.AddHandler(new AuraHandler());
		}
	}
	public void AddGridLevel(GridLevel myGrid)
	{
		gridStack.Add(myGrid);
	}
	
	public void SetCurrentGrid(GridLevel myGrid)
	{
		// A level never passed to AddGridLevel is ignored, and the current grid stays as it was.
		if(gridStack.Contains(myGrid))
		{
			foreach(GridLevel g in gridStack)
			{
				g.transform.position = new Vector3(0, -20, 0);
			}
			
			currentGrid = myGrid;
			// Centres the level in a 20-block area: a 16 by 12 level gets an offset of (2, 4).
			currentGrid.transform.position = new Vector3(0 + (20 - currentGrid.xBlocks) / 2, 0 + (20 - currentGrid.yBlocks) / 2, 0);
		}
	}
}
