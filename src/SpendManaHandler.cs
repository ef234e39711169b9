using UnityEngine;

/// <summary>
/// Pays for glyphs. A CheckManaEvent only passes its event on when the mana is there; a
/// SpendManaEvent also takes the mana, says so with a SpendManaSuccessEvent, then passes its event
/// on. Real events only: the previews are PlayerInfoPanelHandler's.
/// </summary>
public class SpendManaHandler : GameEventHandler
{
    public SpendManaHandler() : base(5)
    {
        typeList.Add(typeof(CheckManaEvent));
        typeList.Add(typeof(SpendManaEvent));
    }

    public virtual void ProcessGameEvent(CheckManaEvent _event)
    {
        // Same test as the preview: the cost may use up all the mana, not more.
        if (_event.player.Mana >= _event.manaCost)
        {
            EventManager.AddEvent(_event.successEvent);
        }
        else
        {
            Debug.Log("Not enough mana: " + _event.player.Mana + " for " + _event.manaCost);
        }
    }

    public virtual void ProcessGameEvent(SpendManaEvent _event)
    {
        // Too little mana spends nothing and drops the cast, so a targeting mode stays open.
        if (_event.player.Mana >= _event.manaCost)
        {
            _event.player.SpendMana(_event.manaCost);
            EventManager.AddEvent(new SpendManaSuccessEvent(_event.player, _event.manaCost));
            EventManager.AddEvent(_event.successEvent);
        }
        else
        {
            Debug.Log("Not enough mana: " + _event.player.Mana + " for " + _event.manaCost);
        }
    }
}
