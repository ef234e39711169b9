using UnityEngine;

/// <summary>
/// Handles when player first attacks with the OnceOff 
/// </summary>
public class OnceOffFirstStrikeHandler : GameEventHandler
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public OnceOffFirstStrikeHandler()
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    /// <summary>
    /// This function will be called just before it is added to the list of event handlers.
    /// </summary>
    public override void PreAdditionHook()
    {
        // A permanent FirstStrikeEffect already covers this, so no one-off effect is added. The
        // handler still removes itself on the first hit.
        if (!PlayerObject.GetPlayer().Effects.CheckEffect(typeof(FirstStrikeEffect)))
        {
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(OnceOffFirstStrikeEffect));
        }

        base.PreAdditionHook();
    }

    /// <summary>
    /// This function removes its self on the first damage event of the player.
    /// </summary>
    /// <param name="_event">A PlayerDealMeleeDamageEvent.</param>
    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        RemoveHandler();
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        // Removal is attempted even when PreAdditionHook added nothing.
        PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
    }
}
