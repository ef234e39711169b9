/*
 * Using the scroll gives the player physical and magic resistance effects, one extra maximum mana
 * and three queued curse events. It then queues the scroll's removal.
 */
using UnityEngine;

public class CurseScrollItem : InventoryItem
{
    public bool charged;

    public CurseScrollItem()
        : base(13, 20, TextManager.getTextManager().GetText("InvItemName_CurseScroll"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Armour )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CurseScroll");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CurseScroll");
        hueShift = 0.5f;
        SetAllSpriteNumbers(19459);
	}

    public override void UseItem()
    {
        // Each resistance effect is built with 5 and the player's MaxResistance and is added as
        // its own new instance.
        PhysicalResistEffect physicalResistEffect = new PhysicalResistEffect(GameManager.player.Effects, 5f, GameManager.player.MaxResistance);
        GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physicalResistEffect);

        MagicResistEffect magicResistEffect = new MagicResistEffect(GameManager.player.Effects, 5f, GameManager.player.MaxResistance);
        GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);

        // The mana bonus is applied at once on the player rather than through an event.
        GameManager.player.ManaMax += 1;

        //player gains 3 curses
        for( int y = 0; y < 3; ++y )
            EventManager.AddEvent(new PlayerCursedEvent(GameManager.player, null));        

        // Nothing here reverses the bonuses, so they remain after the scroll leaves the inventory.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }
}
