/// <summary>
/// Subtype of GlyphCastEvent that adds nothing beyond its distinct type.
/// </summary>
public class LoadFirstStrikeGlyphEvent : GlyphCastEvent
{
    public LoadFirstStrikeGlyphEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
