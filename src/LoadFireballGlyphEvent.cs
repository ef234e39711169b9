/// <summary>
/// Subtype of GlyphCastEvent that adds nothing beyond its own type.
/// </summary>
public class LoadFireballGlyphEvent : GlyphCastEvent
{
    public LoadFireballGlyphEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
