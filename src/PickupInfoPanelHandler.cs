    using UnityEngine;

    /// <summary>
    /// Previews and applies item-to-conversion trades on the pickup panel's conversion bar.
    /// </summary>
    public class PickupInfoPanelHandler : GameEventHandler
    {
        protected PickupInfoPanel panel;


        //constructor
        public PickupInfoPanelHandler(PickupInfoPanel _panel) : base(1000)
        {
            //save reference to panel
            panel = _panel;

            //create type list
            simulatedTypeList.Add(typeof(PlayerConvertItemEvent));
            typeList.Add(typeof(ShopConvertButtonEnterEvent));
            typeList.Add(typeof(ShopConvertButtonExitEvent));
            typeList.Add(typeof(ShopConvertButtonClickEvent));
            typeList.Add(typeof(UIChangeTabEvent));
        }

        //event methods
        public void ProcessSimulatedGameEvent(PlayerConvertItemEvent _event)
        {
            //get new amount with new item being added
            int newAmount = _event.player.ConversionAmount + _event.item.ConversionValue;

            //check if bonus is needed
            if (newAmount > _event.player.ConversionThreshold)
            {
                //give bonus
                EventManager.AddSimulatedEvent(new PlayerConvertBonusEvent(_event.player, (int)Mathf.Floor((float)(newAmount / _event.player.ConversionThreshold))));

                //reset new amount
                newAmount = _event.player.ConversionThreshold;
            }

            //set conversion bar
            panel.ConversionBar.CurrentValue = newAmount;
            // Current shows the result and preview shows the amount before, so the bar draws the
            // gain between them.
            panel.ConversionBar.PreviewValue = _event.player.ConversionAmount;
        }

        public void ProcessGameEvent(ShopConvertButtonExitEvent _event)
        {
            //set conversion bar to current value
            panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;

            //add refresh event just in case there are more panels
            EventManager.AddEvent(new UIRefreshPanelsEvent());
        }

        public void ProcessGameEvent(ShopConvertButtonEnterEvent _event)
        {
            //make sure this is convertable
            if (panel.Pickup.item.ConversionValue >= 0)
            {
                EventManager.AddSimulatedEvent(new PlayerConvertItemEvent(GameManager.player, panel.Pickup.item));
            }
        }

        public void ProcessGameEvent(ShopConvertButtonClickEvent _event)
        {
            //make sure this is convertable
            if (panel.Pickup.item.ConversionValue >= 0)
            {
                EventManager.AddEvent(new PlayerConvertItemEvent(GameManager.player, panel.Pickup.item));
                // Position is read from the pickup after Kill, so the grid removal and the move
                // event use the pickup's cell. The move event then closes panels that are meant to
                // go on move.
                panel.Pickup.Kill();
                GameManager.gridManager.CurrentGrid.RemovePickup(panel.Pickup.gridX, panel.Pickup.gridY, panel.Pickup);
                EventManager.AddEvent(new MoveEvent(panel.Pickup.gridX, panel.Pickup.gridY));
            }
        }

        public virtual void ProcessGameEvent(UIChangeTabEvent _event)
        {
            //set conversion bar to current value
            panel.ConversionBar.CurrentValue = GameManager.player.ConversionAmount;
        }
    }
