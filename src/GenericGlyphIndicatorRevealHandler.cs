using UnityEngine;

// GenericGlyph only removes itself when it's completely revealed, because it's unique.
public class GenericGlyphIndicatorRevealHandler : GameEventHandler
{
    protected GenericGlyphIndicator indicator;

    public GenericGlyphIndicatorRevealHandler(GenericGlyphIndicator _indicator)
    {
        indicator = _indicator;
        
        // We don't do partial, because that's even more complicated.
        typeList.Add(typeof(RevealEvent));
        
    }
    
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Only a full reveal of the indicator's own cell on its own level removes it. Partial
        // reveals are never subscribed, so they cannot clear it.
        if ((_event.grid == indicator.ParentLevel) &&
        (_event.xGridPos == indicator.GridPosX) &&
        (_event.yGridPos == indicator.GridPosY))
        {
            // Set the indiciator to kill itself.
            indicator.Kill();
        }
    }
    
}
