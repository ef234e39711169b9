/*
 * Tracks the damage bonus of a tri-sword. Each potion quaffed while the player has at least 3 gold
 * costs 3 gold and adds 2 base damage and 3 conversion value. Removing the sword takes the
 * accumulated bonus back and unregisters the handler.
 */
using System;

public class TriSwordHandler : GameEventHandler
{
    int bonus;
    TriSwordItem item;

    public TriSwordHandler(TriSwordItem _item)
        : base(5)
    {
        typeList.Add(typeof(RemoveTriSwordEvent));
        typeList.Add(typeof(QuaffAnyPotionEvent));
        bonus = 0;
        item = _item;
    }

    public void ProcessGameEvent(QuaffAnyPotionEvent _event)
    {
        if (GameManager.player.Gold >= 3)
        {
            // Gold is deducted directly here, and the queued SpendGoldEvent carries 0.
            GameManager.player.Gold -= 3;
            EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 0));
            GameManager.player.BaseDamage += 2;
            // Example: three paid potions give a bonus of 6, which the explanation shows and
            // removal subtracts.
            bonus += 2;
            item.ConversionValue += 3;
            item.SetExplanation(String.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), bonus));
        }
    }

    public void ProcessGameEvent(RemoveTriSwordEvent _event)
    {
        GameManager.player.BaseDamage -= bonus;
        EventManager.RemoveHandler(this);
    }
}
