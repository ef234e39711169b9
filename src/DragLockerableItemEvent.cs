/// <summary>
/// Tells a lockable item to lock, or a full itemLocker to retrieve its contents
/// </summary>
public class DragLockerableItemEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// The dragged item and the button it came from.
    /// </summary>
    public InventoryItem item;
    public PrepOverlayButton button;

    #endregion

    #region Methods

    public DragLockerableItemEvent(InventoryItem _item, PrepOverlayButton _button)
    {
        item = _item;
        button = _button;
        storeEvent = false;

    }

    public override string ToString()
    {
        // Reads item.Name, so the event must hold an item when it is printed.
        return base.ToString() + "this is the item we're trying to sell now: " + item.Name;
    }

    #endregion

}
