/// <summary>
/// Has no fields of its own; its type distinguishes it from GlyphCastEvent.
/// </summary>
public class LoadSwapGlyphEvent : GlyphCastEvent
{
    public LoadSwapGlyphEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
