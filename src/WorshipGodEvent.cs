/*
 * Records that a god was chosen, together with a handler Type, and explicitly sets storeEvent to
 * true. ToString appends only fixed text to the base string.
 */
using System;

public class WorshipGodEvent : GameEvent
{
    public Type godHandlerType;
    public GodBase god;

    public WorshipGodEvent(Type _godHandler, GodBase _god)
    {
        godHandlerType = _godHandler;
        god = _god;
        storeEvent = true;
    }

    public override string ToString()
    {
        return base.ToString() + " Decided to worship ";
    }
}
