/// <summary>
/// Reveal-cast subtype with no extra fields; the player and glyph come from the base.
/// </summary>
public class RevealGlyphCastEvent : GlyphCastEvent
{
    public RevealGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
