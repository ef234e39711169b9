/// <summary>
/// Heal-cast subtype with no fields of its own; the player and glyph come from GlyphCastEvent.
/// </summary>
public class HealGlyphCastEvent : GlyphCastEvent
{
    public HealGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
