/// <summary>
/// A single-dose potion that, when drunk, queues a poison cure and a health quaff, and removes
/// itself once its charges run out.
/// </summary>
public class HealthPotionItem : PotionBaseItem
{
    public HealthPotionItem()
        : base(10, 10, TextManager.getTextManager().GetText("InvItemName_HealthPotion"), "textures/HealthPotion", InventoryItemType.Other)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_HealthPotion");
        SetAllSpriteNumbers(0x4400);
        usable = true;
        RemovedEffects.AddEffect(typeof(PoisonPlayerEffect));
        Charges = 1;
        ConvertPerCharge = true;
        // Each dose takes this much off Value, and the per-dose figure comes from the game
        // properties.
        valuePerCharge = GameProperties.GetGameProperties().HealthPotion_ConversionPerDose;
    }

    public override void UseItem()
    {
        Charges--; 
        Value -= valuePerCharge;
        // Value never goes below 0, so 10 minus a dose of 15 becomes 0.
        if (Value < 0) { Value = 0; }

        // With one charge, the first use queues the removal ahead of the cure and quaff events.
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }
        EventManager.AddEvent(new PlayerPoisonCureEvent(owner));
        EventManager.AddEvent(new QuaffHealthPotionEvent(owner, 1));
        EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
        base.UseItem();
    }

    public override void MouseOverItem()
    {
        base.MouseOverItem();
        EventManager.AddSimulatedEvent(new QuaffHealthPotionEvent(owner, 1));
    }
}
