/*
 * On pickup, the ward installs a PlayerDeathProtectionHandler unless the player already carries a
 * DeathProtectionEffect. It also switches its explanation from the charged text to the uncharged
 * text.
 */
using UnityEngine;

public class CrackedNamtarWardItem : InventoryItem
{

    public bool charged;

    public CrackedNamtarWardItem()
        : base(10, 50, TextManager.getTextManager().GetText("InvItemName_CrackedNamtarWard"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Armour)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedNamtarWard");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Charged");

        hueShift = 0.5f;
        SetAllSpriteNumbers(9226);

        charged = true;
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        // The check reads GameManager.player rather than the _player argument.
        if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect))) EventManager.AddHandler(new PlayerDeathProtectionHandler());
        
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_NamtarWard_Uncharged");
        
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }

    /// <summary>
    /// Lets other code replace the explanation text directly, since the field is protected.
    /// </summary>
    public void SetExplanation(string _explanation)
    {
        explanation = _explanation;
    }
}
