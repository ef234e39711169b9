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

	private static void Use(InventoryItem _item)
	{
		Harness.Post(new InventoryBeginClickItemEvent(null, null, _item));
		Harness.Post(new InventoryTryUseItemEvent(null, _item));
	}

	[Fact]
	public void GlyphsCastThroughTheManaStep()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GridPos cell = Harness.FreeCellNearPlayer();
		Harness.Post(new EnemySpawnEvent(typeof(Goblin), 1, Harness.Grid, cell));
		EnemyBase goblin = Harness.Grid.GetEnemy(cell.x, cell.y);
		int goblinHealth = goblin.Health;
		HealGlyph heal = new HealGlyph();
		FireballGlyph fireball = new FireballGlyph();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, heal));
		Harness.Post(new InventoryAddItemEvent(Harness.Player, fireball));

		// A heal at full health is not cast.
		Use(heal);
		Assert.Equal(10, Harness.Player.Mana);

		// The fireball's 6 mana is there: targeting mode; the click on the goblin casts it, 4
		// damage a level.
		Use(fireball);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(FireballClickHandler)));
		Harness.Click(cell);
		Assert.Equal(4, Harness.Player.Mana);
		Assert.Equal(goblinHealth - 4, goblin.Health);
		Assert.Null(EventManager.GetHandlerByType(typeof(FireballClickHandler)));

		// With 4 left no fireball targeting, no heal (5): nothing spent.
		Harness.Post(new PlayerHealthEvent(Harness.Player, -5));
		Use(fireball);
		Use(heal);
		Assert.Null(EventManager.GetHandlerByType(typeof(FireballClickHandler)));
		Assert.Equal(4, Harness.Player.Mana);
		Assert.Equal(5, Harness.Player.Health);

		// One more mana: the heal, 4 health a level.
		Harness.Post(new PlayerManaEvent(Harness.Player, 1));
		Use(heal);
		Assert.Equal(9, Harness.Player.Health);
		Assert.Equal(0, Harness.Player.Mana);

		// Petrify takes a monster of the player's own level too.
		PetrifyGlyph petrify = new PetrifyGlyph();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, petrify));
		Harness.Post(new PlayerManaEvent(Harness.Player, 5));
		Use(petrify);
		Harness.Click(cell);
		Assert.False(Harness.Grid.IsEnemy(cell.x, cell.y));
		Harness.AssertClean(output);
	}

	[Fact]
	public void ItemsArePickedUpUsedAndConverted()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GridPos cell = Harness.FreeCellNearPlayer();
		HealthPotionItem potion = new HealthPotionItem();
		Harness.Post(new ItemSpawnEvent(Harness.Grid, cell, potion));

		// Stepping on it opens its pickup panel; its pick button takes it.
		Harness.Click(cell);
		Assert.Equal(cell.x, Harness.Player.GridPosX);
		Assert.Equal(cell.y, Harness.Player.GridPosY);
		PickupInfoPanel panel = Harness.Find<PickupInfoPanel>();
		Assert.Same(potion, panel.Pickup.item);
		Harness.Post(new ItemPickupEvent(panel.Pickup));
		Assert.True(Harness.Player.Inventory.HasItemType(typeof(HealthPotionItem)));
		Assert.False(Harness.Grid.HasPickups(cell.x, cell.y));

		// Used: 40% of the maximum health back, the potion gone.
		Harness.Post(new PlayerHealthEvent(Harness.Player, -6));
		Use(potion);
		Assert.Equal(8, Harness.Player.Health);
		Assert.False(Harness.Player.Inventory.HasItemType(typeof(HealthPotionItem)));
		// Over the maximum, a potion's heal leaves the overheal as it is.
		Harness.Post(new PlayerHealthEvent(Harness.Player, 20, true));
		int overhealed = Harness.Player.Health;
		HealthPotionItem second = new HealthPotionItem();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, second));
		Use(second);
		Assert.Equal(overhealed, Harness.Player.Health);

		// Converted from the floor (the pickup panel's bag), then from the inventory (dragged onto
		// the bag): the conversion points grow by the items' values, a full bar is a conversion.
		GridPos next = Harness.FreeCellNearPlayer();
		Harness.Post(new ItemSpawnEvent(Harness.Grid, next, new SpiderAmuletItem()));
		Harness.Click(next);
		Harness.Post(new ShopConvertButtonClickEvent(Harness.Find<PickupInfoPanel>().ConversionDisplay));
		Assert.Equal(20, Harness.Player.ConversionAmount);
		Assert.False(Harness.Grid.HasPickups(next.x, next.y));
		FireballGlyph glyph = new FireballGlyph();
		int bonus = Harness.Player.BonusDamagePercentage;
		Harness.Post(new InventoryAddItemEvent(Harness.Player, glyph));
		Harness.Convert(glyph);
		// 120 points: one conversion (a human's is 10% more damage), 20 over.
		Assert.Equal(20, Harness.Player.ConversionAmount);
		Assert.Equal(bonus + 10, Harness.Player.BonusDamagePercentage);
		Assert.False(Harness.Player.Inventory.HasItemType(typeof(FireballGlyph)));
		Harness.AssertClean(output);
	}

	[Fact]
	public void ItemHandlersComeWithTheItemAndGoWithIt()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GridPos cell = Harness.FreeCellNearPlayer();
		Harness.Post(new EnemySpawnEvent(typeof(Goblin), 2, Harness.Grid, cell));
		EnemyBase goblin = Harness.Grid.GetEnemy(cell.x, cell.y);
		FireballGlyph fireball = new FireballGlyph();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, fireball));
		FireballGlyph later = new FireballGlyph();
		InventoryItem[] items = { new PlatemailItem(), new SpiderAmuletItem(), new RockHeartItem(), new PierceWandItem(), new StoneSigilItem(), new TeddyBearItem() };
		Type[] handlers = { typeof(PlatemailHandler), typeof(SpiderAmuletHandler), typeof(RockHeartHandler), typeof(PierceWandHandler), typeof(StoneSigilHandler), typeof(TeddyBearHandler) };
		int healthMax = Harness.Player.HealthMax;
		for (int i = 0; i < items.Length; i++)
		{
			Harness.Post(new InventoryAddItemEvent(Harness.Player, items[i]));
			Assert.NotNull(EventManager.GetHandlerByType(handlers[i]));
			if (items[i] is PlatemailItem)
			{
				Assert.True(Harness.Player.Effects.CheckEffect(typeof(PhysicalResistEffect)));
			}
			if (items[i] is SpiderAmuletItem)
			{
				Assert.Equal(healthMax + 10, Harness.Player.HealthMax);
				// The player's blow poisons.
				Harness.Post(new AttackEvent(Harness.Player, goblin), 10);
				Assert.True(goblin.Effects.CheckEffect(typeof(PoisonEnemyEffect)));
			}
			if (items[i] is RockHeartItem)
			{
				GridPos wall = Harness.Cells(Harness.Grid).First(_p => Harness.Grid.IsWall(_p.x, _p.y));
				Harness.Post(new WallRemoveEvent(Harness.Grid, wall));
				Assert.True(Harness.Player.Effects.CheckEffect(typeof(StoneSkinEffect)));
				// It lasts until a blow lands.
				Harness.Post(new AttackEvent(Harness.Player, goblin), 10);
				Assert.False(Harness.Player.Effects.CheckEffect(typeof(StoneSkinEffect)));
			}
			if (items[i] is PierceWandItem)
			{
				Assert.True(Harness.Player.Effects.CheckEffect(typeof(SpellPierceEffect)));
				// Fireballs held and picked up cost 1 less.
				Harness.Post(new InventoryAddItemEvent(Harness.Player, later));
				Assert.Equal(5, Harness.Player.CalcManaCost(fireball.ManaCost));
				Assert.Equal(5, Harness.Player.CalcManaCost(later.ManaCost));
			}
			if (items[i] is StoneSigilItem)
			{
				// A level up gives 10 piety (and 10 more maximum health).
				Harness.Post(new ExperienceEvent(Harness.Player, null, Harness.Player.ExpNextLevel), 10);
				Assert.Equal(10, Harness.Player.Piety);
				healthMax += 10;
			}
			Harness.Convert(items[i]);
			Assert.Null(EventManager.GetHandlerByType(handlers[i]));
		}
		Assert.Equal(healthMax, Harness.Player.HealthMax);
		Assert.False(Harness.Player.Effects.CheckEffect(typeof(PhysicalResistEffect)));
		Assert.False(Harness.Player.Effects.CheckEffect(typeof(SpellPierceEffect)));
		Assert.Equal(6, Harness.Player.CalcManaCost(fireball.ManaCost));
		Assert.Equal(6, Harness.Player.CalcManaCost(later.ManaCost));
		// The cursed sword's +2 damage and +1 maximum mana go with it, no more.
		int baseDamage = Harness.Player.BaseDamage;
		int manaMax = Harness.Player.ManaMax;
		CursedSwordItem sword = new CursedSwordItem();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, sword));
		Harness.Convert(sword);
		Assert.Equal(baseDamage, Harness.Player.BaseDamage);
		Assert.Equal(manaMax, Harness.Player.ManaMax);

		// The armour wand arms a slay click in place of the normal one; a right click disarms it.
		ArmourWandItem wand = new ArmourWandItem();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, wand));
		Use(wand);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(SlayWandClickHandler)));
		Harness.Post(new GridRightClickEvent(new GridPos()));
		Assert.Null(EventManager.GetHandlerByType(typeof(SlayWandClickHandler)));
		Assert.NotNull(EventManager.GetHandlerByType(typeof(ClickHandler)));
		// Armed again, it slays a monster of the player's level, and is used up.
		Use(wand);
		Harness.Click(cell);
		Assert.False(Harness.Grid.IsEnemy(cell.x, cell.y));
		Assert.False(Harness.Player.Inventory.HasItemType(typeof(ArmourWandItem)));
		Harness.AssertClean(output);
	}

	[Fact]
	public void ShopsChestsAndGoldPilesOnTheGrid()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		int gold = Harness.Player.Gold;

		// Platemail costs 23 of the 20 gold: the buy button stays off and a buy is refused.
		GridPos shopCell = Harness.FreeCellNearPlayer();
		Harness.Post(new ShopSpawnEvent(Harness.Grid, shopCell, new PlatemailItem()));
		Harness.Click(shopCell);
		ShopInteraction shop = Harness.Grid.GetPickupList(shopCell.x, shopCell.y).OfType<ShopInteraction>().Single();
		Harness.Find<ShopInfoPanel>().PlayerInteract();
		Harness.Post(new ShopPickupEvent(shop));
		Assert.Equal(gold, Harness.Player.Gold);
		Assert.False(Harness.Player.Inventory.HasItemType(typeof(PlatemailItem)));

		// A chest of the first kind holds 15 gold, a pile 5.
		GridPos cell = Harness.FreeCellNearPlayer();
		Harness.Post(new ChestSpawnEvent(Harness.Grid, cell, 0));
		Harness.Click(cell);
		Harness.Find<ChestInfoPanel>().PlayerInteract();
		Harness.Run(3);
		Assert.Equal(gold + 15, Harness.Player.Gold);
		Assert.False(Harness.Grid.HasPickups(cell.x, cell.y));
		cell = Harness.FreeCellNearPlayer();
		Harness.Post(new GoldSpawnEvent(Harness.Grid, cell, 5));
		Harness.Click(cell);
		Assert.Equal(gold + 20, Harness.Player.Gold);
		Assert.False(Harness.Grid.HasPickups(cell.x, cell.y));

		// Now the platemail is bought: in the inventory, the gold down, the shop gone.
		Harness.Click(shopCell);
		Harness.Find<ShopInfoPanel>().PlayerInteract();
		Harness.Run(3);
		Assert.Equal(gold + 20 - 23, Harness.Player.Gold);
		Assert.True(Harness.Player.Inventory.HasItemType(typeof(PlatemailItem)));
		Assert.DoesNotContain(shop, Harness.Grid.GetPickupList(shopCell.x, shopCell.y));
		Harness.AssertClean(output);
	}
}

