/*
 * Defines the Gorgon player class; System is used for String.Format in the constructor. Like the
 * half-dragon class, it passes 12 to the base, adds a race paragraph to its description and swaps
 * in its own sprite number. Its setup fixes bonus damage at -50 and adds class effects, a
 * death-gaze strike, a poison strike, physical resistance and death-gaze immunity. It also places
 * a WallBlastGlyph in the ordinary inventory, and one attack handler is registered.
 */
using System;

public class ClassGorgon : PlayerClass
{
	public ClassGorgon()
		:base(TextManager.getTextManager().GetText("ClassName_Gorgon"), TextManager.getTextManager().GetText("ClassDesc_Gorgon"), TextManager.getTextManager().GetText("ClassDesc2_Gorgon"), "textures/HeroBase", 12)
	{
		portraitName = "Gorgon";
		buildingName = "Alchemist02";
		// Appends a blank line and then the race text, with 100 placed into its first format
		// placeholder.
		description += "\n\n" + String.Format(TextManager.getTextManager().GetText("RaceDesc_Gorgon"), 100);
		// Replaces the sprite number set by the base constructor.
		spriteNumber = 22542;
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        // This is an assignment, not a subtraction as in the assassin, so the result is -50
        // whatever value the player had before.
        _player.BonusDamagePercentage = -50;

        _player.Effects.AddEffect(typeof(GorgonAzureBodyEffect));
        _player.Effects.AddEffect(typeof(GorgonSapphireLocksEffect));
        _player.Effects.AddEffect(typeof(GorgonAmethystStareEffect));

        // Built as an instance so the strike can carry the value 10.
        _player.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect_player), new DeathGazeStrikeEffect_player(_player.Effects, 10));

        _player.Effects.AddEffect(typeof(PoisonStrikeEffect));
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 25, _player.MaxResistance));
        _player.Effects.AddEffect(typeof(ImmuneDeathGazeEffect_player));

        // Uses AddItem rather than AddFreeItem, which the assassin, bloodmage and paladin use for
        // their starting glyph.
        _player.Inventory.AddItem(new WallBlastGlyph());
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new GorgonAttackHandler());
    }
}
