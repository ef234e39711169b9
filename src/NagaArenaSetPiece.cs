/// <summary>
/// Builds the naga arena on swamp ruins, partially reveals every block, adds three fixed shop items
/// when the shop count is 8, and lays out the arena's sign, guard, altar and god interactions. The
/// god-dependent pieces read InfoCarrier's GodTypes, so only gods listed there get an altar or an
/// interaction point. The last step places the ArenaStartEvent01 trigger at (4, 8) before the base
/// pickups.
/// </summary>
public class NagaArenaSetPiece : DungeonBuilderBase
{
	public NagaArenaSetPiece()
	{
		// Set in the constructor, so the value is in place before Build or any pickup step runs on
		// this builder.
		enemyToughness = 1.2f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new NagaArenaGenerator02(), new SwampRuinTileset(), _isRoot);
		// Queues one PartiallyRevealEvent per block over xBlocks by yBlocks, read after BuildLevel
		// has run; a 4-by-3 block grid queues 12 events.
		for (int i = 0; i < myGrid.xBlocks; i++)
		{
			for (int j = 0; j < myGrid.yBlocks; j++)
			{
				EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
			}
		}
	}

	public override void PlaceShops()
	{
		// The base shops are placed first; the three extras are added only when InfoCarrier
		// reports exactly 8 shops, at (2, 1), (4, 1) and (6, 1).
		base.PlaceShops();
		if (InfoCarrier.GetInfoCarrier().ShopCount == 8)
		{
			AddItemEvent(typeof(ShopSpawnEvent), new object[1] { new KegOHealthItem() }, new GridPos(2, 1));
			AddItemEvent(typeof(ShopSpawnEvent), new object[1] { new KegOManaItem() }, new GridPos(6, 1));
			AddItemEvent(typeof(ShopSpawnEvent), new object[1] { new YendorAmuletItem() }, new GridPos(4, 1));
		}
	}

	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Sign02") }, new GridPos(4, 13));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaInfiltratorPacifist), 10, myGrid, new GridPos(3, 14)));
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodPactmaker)))
		{
			AddItemEvent(typeof(AltarSpawnEvent), new object[1] { new GodPactmaker() }, new GridPos(6, 14));
		}
		// The altar prompt and the read label are fetched once and shared by every ArenaGodEvent
		// interaction below.
		string text = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Altar");
		string text2 = TextManager.getTextManager().GetText("Signpost_Read");
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodGlowingGuardian)))
		{
			// Each listed god adds one interaction at its own cell in columns 3 and 5, rows 9 to
			// 12, so no two interactions share a position.
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16384, text, text2 }, new GridPos(3, 12));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodEarthmother)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16388, text, text2 }, new GridPos(5, 11));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodBinlor)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16386, text, text2 }, new GridPos(5, 10));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodTikkiTooki)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16390, text, text2 }, new GridPos(3, 11));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodMysteraAnnur)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16392, text, text2 }, new GridPos(3, 9));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodTaurog)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16396, text, text2 }, new GridPos(3, 10));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodJehoraJeheyu)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16400, text, text2 }, new GridPos(5, 9));
		}
		if (InfoCarrier.GetInfoCarrier().GodTypes.Contains(typeof(GodDracul)))
		{
			AddItemEvent(typeof(QuestInteractionSpawnEvent), new object[4] { typeof(ArenaGodEvent), 16398, text, text2 }, new GridPos(5, 12));
		}
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[2] { typeof(ArenaStartEvent01), "textures/Blank" }, new GridPos(4, 8));
		base.FinalisePickups();
	}
}
