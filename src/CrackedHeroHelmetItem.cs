/*
 * While held, the helmet grants +1 maximum mana and +1 base damage. On removal it takes both back,
 * then clamps health and mana so no maximum falls below 1 and no current value sits above its
 * maximum.
 */
using UnityEngine;

public class CrackedHeroHelmetItem : InventoryItem
{
    public CrackedHeroHelmetItem()
        : base(18, 30, TextManager.getTextManager().GetText("InvItemName_CrackedHeroHelmet"), "textures/Bang", InventoryItemType.CharBonus | InventoryItemType.Physical )
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedHeroHelmet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedHeroHelmet");

        SetAllSpriteNumbers(9229);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.ManaMax += 1;
        _player.BaseDamage += 1;

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Example: ManaMax 3 with Mana 3 drops to ManaMax 2, and the later check lowers Mana to 2.
        _player.ManaMax -= 1;
        _player.BaseDamage -= 1;

        if (GameManager.player.HealthMax < 1)
            GameManager.player.HealthMax = 1;

        if (GameManager.player.Health > GameManager.player.HealthMax)
            GameManager.player.Health = GameManager.player.HealthMax;

        // Refreshes the small health bar after the health clamps and before mana is handled.
        GameManager.player.SetMiniHealthBar();

        if (GameManager.player.ManaMax < 1)
            GameManager.player.ManaMax = 1;

        if (GameManager.player.Mana > GameManager.player.ManaMax)
            GameManager.player.Mana = GameManager.player.ManaMax;

        base.RemovedFromInventory(_player);
    }
}
