/*
 * On pickup, the sword gives the player a life-steal effect built with the value 1. The cost is
 * five Corroded stacks and nine queued curse events. On removal only the life-steal instance is
 * taken back.
 */
using UnityEngine;

public class CrackedVampireSwordItem : InventoryItem
{
    public CrackedVampireSwordItem()
        : base(25, 50, TextManager.getTextManager().GetText("InvItemName_CrackedVampireSword"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedVampireSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_VampireSword");

        SetAllSpriteNumbers(19456);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // The life-steal effect is added as a specific instance built from the player's effect
        // manager and 1. Removal builds a fresh instance with the same arguments.
        GameManager.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
        // Five separate AddEffect calls stack Corroded five times on the player.
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));

        //player cursed 9 times
        for (int i = 0; i < 9; ++i)
            EventManager.AddEvent(new PlayerCursedEvent(GameManager.player, null));

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        GameManager.player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
        base.RemovedFromInventory(_player);
    }
}
