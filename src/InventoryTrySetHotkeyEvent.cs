/// <summary>
/// Carries a key code as a string and the inventory to bind the hotkey in; storeEvent is set to
/// false.
/// </summary>
public class InventoryTrySetHotkeyEvent : GameEvent
{
    public string keyCode;
    public Inventory inventory;

    public InventoryTrySetHotkeyEvent(string _keyCode, Inventory _inventory)
    {
        keyCode = _keyCode;
        inventory = _inventory;
        storeEvent = false;
    }
}
