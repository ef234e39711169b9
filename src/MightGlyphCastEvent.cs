/// <summary>
/// Might-cast subtype with no extra fields; the player and glyph come from the base.
/// </summary>
public class MightGlyphCastEvent : GlyphCastEvent
{
    public MightGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
