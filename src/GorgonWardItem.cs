/*
 * While held, the ward gives the player the ImmuneDeathGazeEffect_player effect. The effect is
 * added by type on pickup and removed by type on removal.
 */
using UnityEngine;

public class GorgonWardItem : InventoryItem
{
    public GorgonWardItem()
        : base(18, 50, TextManager.getTextManager().GetText("InvItemName_GorgonWard"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Poison)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_GorgonWard");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_GorgonWard");

        SetAllSpriteNumbers(19457);

        hueShift = 0.75f;
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // CharBonus and Poison are set here, so the base call's pickup sound gets false for the
        // physical flag and true for the poison flag.
        _player.Effects.AddEffect(typeof(ImmuneDeathGazeEffect_player));        
            
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.Effects.RemoveEffect(typeof(ImmuneDeathGazeEffect_player));

        base.RemovedFromInventory(_player);
    }
}
