/// <summary>
/// Wraps the shop convert button the pointer left; storeEvent keeps its base value.
/// </summary>
public class ShopConvertButtonExitEvent : GameEvent
{
    public ButtonBase button;

    public ShopConvertButtonExitEvent(ButtonBase _button)
    {
        button = _button;
    }
}
