/// <summary>
/// Wraps the shop convert button the pointer entered; storeEvent is left untouched.
/// </summary>
public class ShopConvertButtonEnterEvent : GameEvent
{
    public ButtonBase button;

    public ShopConvertButtonEnterEvent(ButtonBase _button)
    {
        button = _button;
    }
}
