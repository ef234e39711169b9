using UnityEngine;

/// <summary>
/// Tracks the item pressed on so that releasing it over the convert button turns it into conversion
/// value.
/// </summary>
class ItemConversionHandler : GameEventHandler
{
    protected PlayerObject  player;

    protected InventoryItem itemToConvert;
    protected bool          waitingForTargetItem;

    public ItemConversionHandler(PlayerObject _player) : base(10)
    {
        typeList.Add(typeof(InventoryBeginClickItemEvent));
        typeList.Add(typeof(InventoryUseItemEvent));
        typeList.Add(typeof(ConvertButtonClickEvent));
        typeList.Add(typeof(ConvertButtonDragReleaseEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));

        player = _player;

        itemToConvert = null;
        waitingForTargetItem = false;
    }

    /// <summary>
    /// When click down on an item we get ready to grab it.
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        // While a target is awaited, the pending item is kept instead of being replaced.
        if (!waitingForTargetItem)
        {
            itemToConvert = _event.item;
        }
    }

    /// <summary>
    /// When items are used we null the item to convert, we would rather you cast a useful thing than convert it.
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(InventoryUseItemEvent _event)
    {
        itemToConvert = null;
    }

    /// <summary>
    /// A click on the convert button clears the item to convert.
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(ConvertButtonClickEvent _event)
    {
        itemToConvert = null;
    }

    /// <summary>
    /// When you release your mouse over the convert button we check if theres an item there.
    /// </summary>
    /// <param name="_event"></param>
    public virtual void ProcessGameEvent(ConvertButtonDragReleaseEvent _event)
    {
        // A negative ConversionValue marks an item that cannot be converted.
        if (itemToConvert != null && itemToConvert.ConversionValue >= 0)
        {
            EventManager.AddEvent(new PlayerConvertItemEvent(player,itemToConvert));

            // Items that convert per charge lose one charge while more than one remains. With 3
            // charges, two releases leave 1, and the next release removes the item.
            if (itemToConvert.Charges > 1 && itemToConvert.ConvertPerCharge)
            {
                EventManager.AddEvent(new UIRefreshPanelsEvent());
                itemToConvert.Charges--;
                itemToConvert = null;
            }
            else
            {
                EventManager.AddEvent(new InventoryRemoveItemEvent(player, itemToConvert));
                itemToConvert = null;
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        _event.player.AddConversionAmount(_event.conversionAmount);
        EventManager.AddEvent(new AudioConvertItemEvent());

        // Converting a glyph also triggers wizard regeneration while RefreshmentEffect is active.
        if (_event.item is GlyphItem)
        {
            if (GameManager.player.Effects.CheckEffect(typeof(RefreshmentEffect)))
            {
                EventManager.AddEvent(new PlayerWizardRegenEvent(_event.player));
            }
        }
    }
}
