/// <summary>
/// Glyph-cast subtype with no extra data; only its type distinguishes it from the base.
/// </summary>
public class FirstStrikeGlyphCastEvent : GlyphCastEvent
{
    public FirstStrikeGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
