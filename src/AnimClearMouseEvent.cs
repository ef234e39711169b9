using UnityEngine;

/// <summary>
/// Tells the game that the target of an animation cancelling effect (namely mouse clicks)
/// </summary>
public class AnimClearMouseEvent : GameEvent
{
    /// <summary>
    /// Carries no data; the event type alone is the signal.
    /// </summary>
    public AnimClearMouseEvent()
    {
        storeEvent = false;
    }
}
