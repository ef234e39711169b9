/*
 * Keeps a level-scaled trade in step with the player's level. Each step in bonus costs 5 bonus
 * damage percent and adds 1 maximum mana. Calculate moves bonus to ceil(level / 2) on level
 * changes, and the remove event undoes every applied step at once.
 */
using UnityEngine;

public class MagePlateHandler : GameEventHandler
{
    public int bonus;

    private MagePlateItem item;

    public MagePlateHandler(MagePlateItem _item) : base(99)
    {
        item = _item;

        typeList.Add(typeof(RemoveMagePlateEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));

        bonus = 0;
    }

    public void Calculate()
    {
        // Level 5 gives a target of ceil(2.5) = 3, so from 0 three steps apply: -15 percent damage
        // and +3 max mana. Dropping to level 3 targets 2 and reverts one step.
        while (bonus < Mathf.CeilToInt(GameManager.player.Level / 2.0f))
        {
            GameManager.player.BonusDamagePercentage -= 5;
            GameManager.player.ManaMax += 1;
            bonus++;
        }

        while (bonus > Mathf.CeilToInt(GameManager.player.Level / 2.0f))
        {
            GameManager.player.BonusDamagePercentage += 5;
            GameManager.player.ManaMax -= 1;

            // Undoing steps clamps ManaMax to at least 1 and current Mana to the new maximum.
            if (GameManager.player.ManaMax < 1)
            {
                GameManager.player.ManaMax = 1;
            }

            if (GameManager.player.Mana > GameManager.player.ManaMax)
            {
                GameManager.player.Mana = GameManager.player.ManaMax;
            }

            bonus--;
        }

        item.UpdateDescription();
    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        Calculate();
    }

    public void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        Calculate();
    }

    public void ProcessGameEvent(RemoveMagePlateEvent _event)
    {
        GameManager.player.BonusDamagePercentage += (bonus * 5);
        GameManager.player.ManaMax -= bonus;

        if (GameManager.player.ManaMax < 1)
        {
            GameManager.player.ManaMax = 1;
        }

        if (GameManager.player.Mana > GameManager.player.ManaMax)
        {
            GameManager.player.Mana = GameManager.player.ManaMax;
        }

        EventManager.RemoveHandler(this);
    }
}
