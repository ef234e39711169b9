/*
 * Carries a stat action and an info string tagged with a run id; both constructors strip every
 * space from the action, so "Open Chest" becomes "OpenChest".
 */
using UnityEngine;

public class SaveStatEvent : GameEvent
{
    public string action;
    public string info;
    public string runGuid;

    public SaveStatEvent(string _action, string _info)
    {
        action = _action;
        action = action.Replace(" ", string.Empty);
        info = _info;
        // This form reads the run id from InfoCarrier when the event is constructed.
        runGuid = InfoCarrier.GetInfoCarrier().RunGuid;
    }

    public SaveStatEvent(string _action, string _info, string _runGuid)
    {
        action = _action;
        action = action.Replace(" ", string.Empty);
        info = _info;
        runGuid = _runGuid;
    }

    public override string ToString()
    {
        return base.ToString() + "Save action: " + action + " with info: " + info;
    }
}
