/// <summary>
/// Gives a slot information on which veto index we are trying to sell
/// </summary>
public class VetoClearConfirmEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Veto index plus the panel involved.
    /// </summary>
    public int vetoIndex;
    public InfoPanelBase panel;

    #endregion

    #region Methods

    public VetoClearConfirmEvent(int _vetoIndex, InfoPanelBase _panel)
    {
        panel = _panel;
        vetoIndex = _vetoIndex;
        storeEvent = false;
    }

    #endregion
}
