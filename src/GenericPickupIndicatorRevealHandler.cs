/*
 * Kills its pickup indicator once a full reveal hits the indicator's own cell on its own level.
 * Partial reveals are received but ignored.
 */
using UnityEngine;

public class GenericPickupIndicatorRevealHandler : GameEventHandler
{
    protected GenericPickupIndicator indicator;
    
    public GenericPickupIndicatorRevealHandler(GenericPickupIndicator _indicator)
    {
        indicator = _indicator;

        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PartiallyRevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // All three values must match, so a reveal at the same coordinates on another level is
        // ignored.
        if ((_event.grid == indicator.ParentLevel) &&
        (_event.xGridPos == indicator.GridPosX) &&
        (_event.yGridPos == indicator.GridPosY))
        {
            // Set the indiciator to kill itself.
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
    {
        // These glyphs do nothing.
    }

}
