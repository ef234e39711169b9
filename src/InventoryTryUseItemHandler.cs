using UnityEngine;

/// <summary>
/// Handles when player tries to use an item.
/// </summary>
public class InventoryTryUseItemHandler : GameEventHandler
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public InventoryTryUseItemHandler() : base(500)
    {
        typeList.Add(typeof(InventoryTryUseItemEvent));
    }

    /// <summary>
    /// This function handles a player's attempt to use an item.
    /// </summary>
    /// <param name="_event">an InventoryTryUseItemEvent.</param>
    public virtual void ProcessGameEvent(InventoryTryUseItemEvent _event)
    {
        Debug.Log("Trying to use: " + _event.item.Name );
        // Use goes ahead only when canUse is still true; this handler runs at priority 500.
        if (_event.canUse)
        {
            EventManager.AddEvent(new InventoryUseItemEvent(_event.slot, _event.item));
            EventManager.AddEvent(new RefreshMouseOverGridEvent());
        }
    }
}
