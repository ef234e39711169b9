/// <summary>
/// Wraps the shop convert button that was clicked; storeEvent keeps its base value.
/// </summary>
public class ShopConvertButtonClickEvent : GameEvent
{
    public ButtonBase button;

    public ShopConvertButtonClickEvent(ButtonBase _button)
    {
        button = _button;
    }
}
