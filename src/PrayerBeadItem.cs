/// <summary>
/// A zero-value item with conversion value -1 that gives 1 point of magic resistance while held. It
/// can be enchanted once for 1 more maximum health, 1 more bonus damage percent and a second point
/// of magic resistance. Removal takes back the resistance and, if the item was enchanted, the extra
/// bonuses too.
/// </summary>
public class PrayerBeadItem : InventoryItem
{
    private bool enchanted;

    public PrayerBeadItem()
        : base(0, -1, TextManager.getTextManager().GetText("InvItemName_PrayerBead"), "textures/Bang", InventoryItemType.Other)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_PrayerBead");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PrayerBead");
        SetAllSpriteNumbers(9228);
        hueShift = 0.75f;
    }

    /// <summary>
    /// Enchant applies its bonuses only once; a call on an already enchanted bead does nothing.
    /// </summary>
    public void Enchant()
    {
        if (enchanted)
        {
            return;
        }
        // The bonuses go to GameManager.player directly rather than to a passed player, and the
        // description and explanation switch to their enchanted texts.
        GameManager.player.HealthMax = GameManager.player.HealthMax+1;
        GameManager.player.BonusDamagePercentage++;
        MagicResistEffect mag = new MagicResistEffect(GameManager.player.Effects, 1f, GameManager.player.MaxResistance);
        GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), mag);
        description = TextManager.getTextManager().GetText("InvItemDescription_PrayerBead_Enchanted");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PrayerBead_Enchanted");
        enchanted = true;
    }


    public override void AddedToInventory(PlayerObject _player)
    {
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), mag);
        base.AddedToInventory(_player);
    }


    public override void RemovedFromInventory(PlayerObject _player)
    {
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
        // This removes the 1-point instance added in AddedToInventory, and the enchanted branch
        // removes a second one for the instance Enchant added.
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), mag);
        if (enchanted)
        {
            // Maximum health only drops while it is above 1, so a player at 1 keeps 1. Health is
            // then clamped, so 20 of 20 becomes 19 of 19.
            if (GameManager.player.HealthMax > 1)
            {
                GameManager.player.HealthMax = GameManager.player.HealthMax - 1;
            }
            if (GameManager.player.Health > GameManager.player.HealthMax)
            {
                GameManager.player.Health = GameManager.player.HealthMax;
            }
            GameManager.player.BonusDamagePercentage--;
            mag = new MagicResistEffect(_player.Effects, 1f, GameManager.player.MaxResistance);
            _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), mag);
        }
        base.RemovedFromInventory(_player);
    }
}
