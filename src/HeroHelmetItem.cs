/*
 * While held, the helmet adds 1 maximum mana, 5 maximum health and 2 base damage. On removal it
 * subtracts them, keeps both maximums at least 1 and keeps current health and mana at or below
 * them.
 */
using UnityEngine;

public class HeroHelmetItem : InventoryItem
{
    public HeroHelmetItem()
        : base(18, 50, TextManager.getTextManager().GetText("InvItemName_HeroHelmet"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Physical )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_HeroHelmet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HeroHelmet");

        SetAllSpriteNumbers(9229);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.ManaMax += 1;
        _player.HealthMax += 5;
        _player.BaseDamage += 2;
        
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.ManaMax -= 1;
        // Example: HealthMax 7 with Health 7 becomes 2 and 2, and a HealthMax of 4 would drop to
        // -1 and be raised to 1.
        _player.HealthMax -= 5;
        _player.BaseDamage -= 2;

        if (GameManager.player.HealthMax < 1)
            GameManager.player.HealthMax = 1;

        if (GameManager.player.Health > GameManager.player.HealthMax)
            GameManager.player.Health = GameManager.player.HealthMax;

        // The health bar is refreshed after the health clamp and before mana is handled.
        GameManager.player.SetMiniHealthBar();

        if (GameManager.player.ManaMax < 1)
            GameManager.player.ManaMax = 1;

        if (GameManager.player.Mana > GameManager.player.ManaMax)
            GameManager.player.Mana = GameManager.player.ManaMax;

        base.RemovedFromInventory(_player);
    }
}
