/*
 * Passes a list of profile names and sets storeEvent to false; the list reference is stored, not
 * copied, so later edits to it show through.
 */
using System.Collections.Generic;

public class UIShowProfilePanelEvent : GameEvent
{
    public List<string> profileNames;

    public UIShowProfilePanelEvent(List<string> _profileNames)
    {
        profileNames = _profileNames;
        storeEvent = false;
    }
}
