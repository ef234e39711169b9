/*
 * Defines the half-dragon player class; System is used for String.Format. The constructor passes
 * 12 to the base, appends a race paragraph and swaps the sprite number. Its setup adds six combat
 * slots, 10 maximum health, three class effects, a knock-back effect, a magic damage effect and a
 * scouting effect. No handlers are registered.
 */
using System;

public class ClassHalfDragon : PlayerClass
{
	public ClassHalfDragon()
		:base(TextManager.getTextManager().GetText("ClassName_HalfDragon"),TextManager.getTextManager().GetText("ClassDesc_HalfDragon"), TextManager.getTextManager().GetText("ClassDesc2_HalfDragon"), "textures/HeroBase", 12)
	{
		portraitName = "HalfDragon";
		buildingName = "Alchemist02";
		// Adds a blank line and the race text, with 100 put in its first placeholder.
		description += "\n\n" + String.Format(TextManager.getTextManager().GetText("RaceDesc_HalfDragon"), 100);
		spriteNumber = 22540;
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

		// Only the maximum rises by 10. Current health is not refilled here, unlike the rogue's
		// reset.
		_player.HealthMax += 10;

        _player.Effects.AddEffect(typeof(HalfDragonBreathEffect));
        _player.Effects.AddEffect(typeof(HalfDragonTailEffect));
        _player.Effects.AddEffect(typeof(HalfDragonStatureEffect));
		// Built as an instance so the knock-back can carry the value 20.
		_player.Effects.AddEffectInstance(typeof(KnockBackEffect), new KnockBackEffect(_player.Effects, 20));
		_player.Effects.AddEffect(typeof(MagicDamageEffect));
        _player.Effects.AddEffect(typeof(ScoutingEffect));
	}
	
	/// <summary>
	/// Left empty, so this class registers no event handlers and its class behaviour here comes
	/// from the effects in SetupStats.
	/// </summary>
	public override void SetupHandlers(PlayerObject _player)
	{
        
	}
}
