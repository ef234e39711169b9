using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

/// <summary>
/// Dungeon jobs: glyph spells, items (pick up, use, convert, the items' own handlers), shops, chests
/// and gold.
/// </summary>
public class ItemTests
{
	private readonly ITestOutputHelper output;

	public ItemTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	private static PlayerObject Player
	{
		get { return GameManager.player; }
	}

	private static GridLevel Grid
	{
		get { return GameManager.gridManager.CurrentGrid; }
	}

	/// <summary>
	/// The revealed cell nearest the player where an item or enemy may go.
	/// </summary>
	private static GridPos FreeCellNearPlayer()
	{
		GridPos best = new GridPos(-1, -1);
		int bestDistance = int.MaxValue;
		for (int x = 0; x < Grid.xBlocks; x++)
		{
			for (int y = 0; y < Grid.yBlocks; y++)
			{
				int distance = Math.Max(Math.Abs(x - Player.GridPosX), Math.Abs(y - Player.GridPosY));
				if (distance < bestDistance && Grid.IsRevealed(x, y) && Grid.IsClear(x, y) && Grid.AllowsItems(x, y))
				{
					best = new GridPos(x, y);
					bestDistance = distance;
				}
			}
		}
		return best;
	}

	/// <summary>
	/// As the mouse does: over the cell, then a click on it.
	/// </summary>
	private static void Click(GridPos _pos)
	{
		Harness.Post(new MouseOverGridEvent(_pos));
		Harness.Post(new GridClickEvent(_pos));
	}

	private static void Use(InventoryItem _item)
	{
		Harness.Post(new InventoryBeginClickItemEvent(null, null, _item));
		Harness.Post(new InventoryTryUseItemEvent(null, _item));
	}

	/// <summary>
	/// As a drag from the inventory onto the convert bag does.
	/// </summary>
	private static void Convert(InventoryItem _item)
	{
		Harness.Post(new InventoryBeginClickItemEvent(null, null, _item));
		Harness.Post(new ConvertButtonDragReleaseEvent(null));
	}

	private void Dump()
	{
		foreach (string f in Harness.Faults())
		{
			output.WriteLine(f);
		}
	}

	[Fact]
	public void GlyphsCastThroughTheManaStep()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GridPos cell = FreeCellNearPlayer();
		Harness.Post(new EnemySpawnEvent(typeof(Goblin), 1, Grid, cell));
		EnemyBase goblin = Grid.GetEnemy(cell.x, cell.y);
		int goblinHealth = goblin.Health;
		HealGlyph heal = new HealGlyph();
		FireballGlyph fireball = new FireballGlyph();
		Harness.Post(new InventoryAddItemEvent(Player, heal));
		Harness.Post(new InventoryAddItemEvent(Player, fireball));

		// A heal at full health is not cast.
		Use(heal);
		Assert.Equal(10, Player.Mana);

		// The fireball's 6 mana is there: targeting mode; the click on the goblin casts it, 4
		// damage a level.
		Use(fireball);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(FireballClickHandler)));
		Click(cell);
		Assert.Equal(4, Player.Mana);
		Assert.Equal(goblinHealth - 4, goblin.Health);
		Assert.Null(EventManager.GetHandlerByType(typeof(FireballClickHandler)));

		// With 4 left no fireball targeting, no heal (5): nothing spent.
		Harness.Post(new PlayerHealthEvent(Player, -5));
		Use(fireball);
		Use(heal);
		Assert.Null(EventManager.GetHandlerByType(typeof(FireballClickHandler)));
		Assert.Equal(4, Player.Mana);
		Assert.Equal(5, Player.Health);

		// One more mana: the heal, 4 health a level.
		Harness.Post(new PlayerManaEvent(Player, 1));
		Use(heal);
		Assert.Equal(9, Player.Health);
		Assert.Equal(0, Player.Mana);
		Dump();
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void ItemsArePickedUpUsedAndConverted()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GridPos cell = FreeCellNearPlayer();
		HealthPotionItem potion = new HealthPotionItem();
		Harness.Post(new ItemSpawnEvent(Grid, cell, potion));

		// Stepping on it opens its pickup panel; its pick button takes it.
		Click(cell);
		Assert.Equal(cell.x, Player.GridPosX);
		Assert.Equal(cell.y, Player.GridPosY);
		PickupInfoPanel panel = Harness.Find<PickupInfoPanel>();
		Assert.Same(potion, panel.Pickup.item);
		Harness.Post(new ItemPickupEvent(panel.Pickup));
		Assert.True(Player.Inventory.HasItemType(typeof(HealthPotionItem)));
		Assert.False(Grid.HasPickups(cell.x, cell.y));

		// Used: 40% of the maximum health back, the potion gone.
		Harness.Post(new PlayerHealthEvent(Player, -6));
		Use(potion);
		Assert.Equal(8, Player.Health);
		Assert.False(Player.Inventory.HasItemType(typeof(HealthPotionItem)));

		// Converted from the floor (the pickup panel's bag), then from the inventory (dragged onto
		// the bag): the conversion points grow by the items' values, a full bar is a conversion.
		GridPos next = FreeCellNearPlayer();
		Harness.Post(new ItemSpawnEvent(Grid, next, new SpiderAmuletItem()));
		Click(next);
		Harness.Post(new ShopConvertButtonClickEvent(Harness.Find<PickupInfoPanel>().ConversionDisplay));
		Assert.Equal(20, Player.ConversionAmount);
		Assert.False(Grid.HasPickups(next.x, next.y));
		FireballGlyph glyph = new FireballGlyph();
		int bonus = Player.BonusDamagePercentage;
		Harness.Post(new InventoryAddItemEvent(Player, glyph));
		Convert(glyph);
		// 120 points: one conversion (a human's is 10% more damage), 20 over.
		Assert.Equal(20, Player.ConversionAmount);
		Assert.Equal(bonus + 10, Player.BonusDamagePercentage);
		Assert.False(Player.Inventory.HasItemType(typeof(FireballGlyph)));
		Dump();
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void ItemHandlersComeWithTheItemAndGoWithIt()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		InventoryItem[] items = { new PlatemailItem(), new SpiderAmuletItem(), new RockHeartItem(), new PierceWandItem(), new StoneSigilItem(), new TeddyBearItem() };
		Type[] handlers = { typeof(PlatemailHandler), typeof(SpiderAmuletHandler), typeof(RockHeartHandler), typeof(PierceWandHandler), typeof(StoneSigilHandler), typeof(TeddyBearHandler) };
		int healthMax = Player.HealthMax;
		for (int i = 0; i < items.Length; i++)
		{
			Harness.Post(new InventoryAddItemEvent(Player, items[i]));
			Assert.NotNull(EventManager.GetHandlerByType(handlers[i]));
			if (items[i] is PlatemailItem)
			{
				Assert.True(Player.Effects.CheckEffect(typeof(PhysicalResistEffect)));
			}
			if (items[i] is SpiderAmuletItem)
			{
				Assert.Equal(healthMax + 10, Player.HealthMax);
			}
			if (items[i] is PierceWandItem)
			{
				Assert.True(Player.Effects.CheckEffect(typeof(SpellPierceEffect)));
			}
			Convert(items[i]);
			Assert.Null(EventManager.GetHandlerByType(handlers[i]));
		}
		Assert.Equal(healthMax, Player.HealthMax);
		Assert.False(Player.Effects.CheckEffect(typeof(PhysicalResistEffect)));
		Assert.False(Player.Effects.CheckEffect(typeof(SpellPierceEffect)));

		// The armour wand arms a slay click in place of the normal one; a right click disarms it.
		ArmourWandItem wand = new ArmourWandItem();
		Harness.Post(new InventoryAddItemEvent(Player, wand));
		Use(wand);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(SlayWandClickHandler)));
		Harness.Post(new GridRightClickEvent(new GridPos()));
		Assert.Null(EventManager.GetHandlerByType(typeof(SlayWandClickHandler)));
		Assert.NotNull(EventManager.GetHandlerByType(typeof(ClickHandler)));
		Dump();
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void ShopsChestsAndGoldPilesOnTheGrid()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		int gold = Player.Gold;

		// Platemail costs 23 of the 20 gold: the buy button stays off and a buy is refused.
		GridPos shopCell = FreeCellNearPlayer();
		Harness.Post(new ShopSpawnEvent(Grid, shopCell, new PlatemailItem()));
		Click(shopCell);
		ShopInteraction shop = Grid.GetPickupList(shopCell.x, shopCell.y).OfType<ShopInteraction>().Single();
		Harness.Find<ShopInfoPanel>().PlayerInteract();
		Harness.Post(new ShopPickupEvent(shop));
		Assert.Equal(gold, Player.Gold);
		Assert.False(Player.Inventory.HasItemType(typeof(PlatemailItem)));

		// A chest of the first kind holds 15 gold, a pile 5.
		GridPos cell = FreeCellNearPlayer();
		Harness.Post(new ChestSpawnEvent(Grid, cell, 0));
		Click(cell);
		Harness.Find<ChestInfoPanel>().PlayerInteract();
		Harness.Run(3);
		Assert.Equal(gold + 15, Player.Gold);
		Assert.False(Grid.HasPickups(cell.x, cell.y));
		cell = FreeCellNearPlayer();
		Harness.Post(new GoldSpawnEvent(Grid, cell, 5));
		Click(cell);
		Assert.Equal(gold + 20, Player.Gold);
		Assert.False(Grid.HasPickups(cell.x, cell.y));

		// Now the platemail is bought: in the inventory, the gold down, the shop gone.
		Click(shopCell);
		Harness.Find<ShopInfoPanel>().PlayerInteract();
		Harness.Run(3);
		Assert.Equal(gold + 20 - 23, Player.Gold);
		Assert.True(Player.Inventory.HasItemType(typeof(PlatemailItem)));
		Assert.DoesNotContain(shop, Grid.GetPickupList(shopCell.x, shopCell.y));
		Dump();
		Assert.Empty(Harness.Faults());
	}
}

