/*
 * Event carrying the System.Type of a removed accolade, with storeEvent turned off.
 */
using System;

public class AccoladeRemovedEvent : GameEvent
{
    public AccoladeRemovedEvent(Type _accoladeType)
    {
        accoladeType = _accoladeType;
        storeEvent = false;
    }

    public Type accoladeType;
}
