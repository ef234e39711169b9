using UnityEngine;

/// <summary>
/// Teleport loading animation
/// </summary>
public class AnimTeleportLoadEvent : GameEvent
{
    /// <summary>
    /// Carries no data, only the signal.
    /// </summary>
    public AnimTeleportLoadEvent()
    {
        storeEvent = false;
    }
}
