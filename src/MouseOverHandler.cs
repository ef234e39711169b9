    /// <summary>
    /// Shows and hides one shared tooltip panel for buttons. The panel is created hidden in the
    /// constructor and reused. A show event with text fills it, sets its depth from the button and
    /// docks it by the button's vertical and horizontal dock settings, while empty text or a hide
    /// event hides it.
    /// </summary>
    public class MouseOverHandler : GameEventHandler
    {
        private MouseOverPanel mouseOverPanel;

        public MouseOverHandler()
            : base(1)
        {
            // Built once; every show event replaces its text before making it visible.
            mouseOverPanel = MouseOverPanel.CreateNew("test");
            mouseOverPanel.Visible = false;

            typeList.Add(typeof(ShowMouseOverButtonEvent));
            typeList.Add(typeof(HideMouseOverButtonEvent));
        }

        public virtual void ProcessGameEvent(ShowMouseOverButtonEvent _event)
        {
            if (_event.text.Length > 0)
            {
                mouseOverPanel.Visible = true;
                mouseOverPanel.Text = _event.text;
                // Three less than the button's z, matching the z used for the position below.
                mouseOverPanel.Depth = _event.button.transform.position.z - 3;
                // Both locks are cleared on every show and set again only by a matching dock, so a
                // button with no dock leaves them false.
                mouseOverPanel.LockVertical = false;
                mouseOverPanel.LockHorizontal = false;

                //set available dock locations
                float panelY = 0;
                // A side with no matching dock keeps 0 for that coordinate.
                float panelX = 0;
                if (_event.button.ToolTipVerticalDock == ToolTipVDock.Top)
                {
                    mouseOverPanel.LockVertical = true;
                    // Top puts the tooltip just above the button; Bottom hangs it below. For a
                    // button at y 2 with height 1, Top gives y 3.
                    panelY = _event.button.transform.position.y + _event.button.Height;
                }

                if (_event.button.ToolTipVerticalDock == ToolTipVDock.Bottom)
                {
                    mouseOverPanel.LockVertical = true;
                    // A button at y 2 with a panel 1.5 high puts the tooltip at y 0.5.
                    panelY = _event.button.transform.position.y - mouseOverPanel.Height;
                }

                if (_event.button.ToolTipHorizontalDock == ToolTipHDock.LeftOut)
                {
                    mouseOverPanel.LockHorizontal = true;
                    // With the button at x 4 and width 3 and a panel 2 wide, LeftOut gives 2,
                    // LeftIn 4, RightIn 5 and RightOut 7.
                    panelX = _event.button.transform.position.x - mouseOverPanel.Width;
                }

                if (_event.button.ToolTipHorizontalDock == ToolTipHDock.LeftIn)
                {
                    mouseOverPanel.LockHorizontal = true;
                    panelX = _event.button.transform.position.x;
                }

                if (_event.button.ToolTipHorizontalDock == ToolTipHDock.RightIn)
                {
                    mouseOverPanel.LockHorizontal = true;
                    panelX = _event.button.transform.position.x + _event.button.Width - mouseOverPanel.Width;
                }

                if (_event.button.ToolTipHorizontalDock == ToolTipHDock.RightOut)
                {
                    mouseOverPanel.LockHorizontal = true;
                    panelX = _event.button.transform.position.x + _event.button.Width;
                }

                //set location to top of label
                mouseOverPanel.transform.position = new UnityEngine.Vector3(panelX , panelY , _event.button.transform.position.z - 3);
            }
            else
            {
                // Empty text hides the panel rather than showing an empty tooltip.
                mouseOverPanel.Visible = false;
            }
        }

        public virtual void ProcessGameEvent(HideMouseOverButtonEvent _event)
        {
            mouseOverPanel.Visible = false;
        }
    }
