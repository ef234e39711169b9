/*
 * Thief passives. Each health potion also restores 20% of max mana and each mana potion 20% of max
 * health, floored. Matching simulated handlers add the same bonus to the previewed totals, capped
 * at the maximum. On the root dungeon build the handler counts queued pickups by kind and adds one
 * extra for every three of each kind: attack, health, mana, gold, health potions, mana potions,
 * shops and glyphs.
 */
using System;
using UnityEngine;
using Archetypes;

public class ClassThiefHandler : GameEventHandler
{
	
	/// <summary>
	/// These counters are set to zero in the constructor; the item generation handler counts with
	/// same-named locals and does not touch them.
	/// </summary>
	protected int numShops;
	protected int numGold;
	protected int numMana;
	protected int numHealth;
	protected int numAttack;

	protected int numHPotions;
	protected int numMPotions;

	public ClassThiefHandler() : base(15)
	{
		simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));
		simulatedTypeList.Add(typeof(QuaffManaPotionEvent));
		typeList.Add(typeof(ItemGenerationEvent));
		typeList.Add(typeof(QuaffHealthPotionEvent));
		typeList.Add(typeof(QuaffManaPotionEvent));

		numAttack = 0;
		numGold = 0;
		numHealth = 0;
		numMana = 0;
		numShops = 0;
		numHPotions = 0;
		numMPotions = 0;
	}

	#region Game Events

    public void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        // ManaMax 12 gives floor(2.4) = 2.
        int manaToAdd = (int)System.Math.Floor(_event.player.ManaMax * 0.2f);
        _event.player.AddMana(manaToAdd);
    }

    public void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event)
    {
    	int manaToAdd = (int)System.Math.Floor(_event.player.ManaMax * 0.2f);  // This is only used for UI display
        _event.finalPlayerMana += manaToAdd;
        // The preview is clamped to ManaMax, e.g. 9 of 10 mana plus 2 shows 10.
        if (_event.finalPlayerMana > _event.player.ManaMax)
        {
            _event.finalPlayerMana = _event.player.ManaMax;
        }
        
    }

    public void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        int healthToAdd = (int)System.Math.Floor(_event.player.HealthMax * 0.2f);
        _event.player.AddHealth(healthToAdd, false);
    }

    public void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event)
    {
        int healthToAdd = (int)System.Math.Floor(_event.player.HealthMax * 0.2f);
        // The bonus is added to whatever finalPlayerHealth earlier handlers left, then capped at
        // HealthMax.
        _event.finalPlayerHealth += healthToAdd;
        if (_event.finalPlayerHealth > _event.player.HealthMax)
        {
            _event.finalPlayerHealth = _event.player.HealthMax;
        }
        
    }

	// ----------------
	// intake item generation event
	// look through item event list for X of a type
	// spawn new X items
	// ----------------
	/*
	Item Generation Types;
	Attack
	Gold
	Health
	Mana
	Shop
	HealthPotion
	ManaPotion
	Glyph
	*/
	public void ProcessGameEvent(ItemGenerationEvent _event)
	{
		DungeonBuilderBase currentBuilder = _event.parentBuilder;

		// Runs only when the builder is the root.
		if (currentBuilder.IsRoot)
		{
			// These locals hide the fields of the same names.
			int numAttacks = 0;
			int numGold = 0;
			int numHealth = 0;
			int numMana = 0;
			int numShop = 0;

			int numHPots = 0;
			int numMPots = 0;

			int numGlyphs = 0;

			// All counting finishes before anything is added, so the new events are not counted
			// toward their own bonus.
			foreach (SpawnPickupEventBase pickupEvent in currentBuilder.ItemList)
			{
				// Exact type checks: subclasses of these spawn events are not counted.
				if (pickupEvent.GetType() == typeof(AttackSpawnEvent))
				{
					numAttacks++;
				}
				if (pickupEvent.GetType() == typeof(HealthSpawnEvent))
				{
					numHealth++;
				}
				if (pickupEvent.GetType() == typeof(ManaSpawnEvent))
				{
					numMana++;
				}
				if (pickupEvent.GetType() == typeof(GoldSpawnEvent))
				{
					numGold++;
				}
				if(pickupEvent.GetType() == typeof(ShopSpawnEvent))
                {
                    numShop++;
                }
				if (pickupEvent.GetType() == typeof(ItemSpawnEvent))
				{
					ItemSpawnEvent itemSpawnEvent = pickupEvent as ItemSpawnEvent;
					if (itemSpawnEvent != null)
                    {
						if(itemSpawnEvent.item.GetType() == typeof(HealthPotionItem))
                        {
							numHPots++;
                        }
                        if(itemSpawnEvent.item.GetType() == typeof(ManaPotionItem))
                        {
                            numMPots++;
                        }
						// Glyphs are counted through IsSubclassOf, so a type derived from
						// GlyphItem at any depth counts, but GlyphItem itself does not.
						if(itemSpawnEvent.item.GetType().IsSubclassOf(typeof(GlyphItem)))
						{
							numGlyphs++;
						}
                    }
						


				}

			}
			// numAttacks / 3 is already integer division: 7 attack pickups add 2, and 2 add none.
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numAttacks / 3), typeof(AttackSpawnEvent), null);
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numHealth/ 3), typeof(HealthSpawnEvent), null);
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numMana / 3), typeof(ManaSpawnEvent), null);
			// Each extra gold pickup draws its amount from 1, 2 or 3.
			Chooser goldAmountChooser = new Chooser(new object[] {1, 2, 3}, true);
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numGold / 3), typeof(GoldSpawnEvent), new object[] {goldAmountChooser});
			// Extra potions are added as general item spawns, limited to one item type by a type
			// chooser.
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numHPots / 3), typeof(ItemSpawnEvent), new object[] { currentBuilder.MakeTypeChooser(typeof(HealthPotionItem)) });
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numMPots / 3), typeof(ItemSpawnEvent), new object[] { currentBuilder.MakeTypeChooser(typeof(ManaPotionItem)) });


			// Extra shops need a ShopItemChooser, and their number is capped by its Count: 9 shops
			// counted (3 extra) with 2 chooser entries gives 2.
			if (currentBuilder.ShopItemChooser != null)
				{
					int numShops = Mathf.Min(currentBuilder.ShopItemChooser.Count, Mathf.FloorToInt(numShop / 3));
					currentBuilder.AddMultipleItemEvents(numShops, typeof(ShopSpawnEvent), new object[] { currentBuilder.ShopItemChooser });
				}
			currentBuilder.AddMultipleItemEvents(Mathf.FloorToInt(numGlyphs / 3), typeof(ItemSpawnEvent), new object[] { currentBuilder.GlyphChooser });
		}
	}
	#endregion

}
