/// <summary>
/// Glyph-cast subtype with no fields of its own; handlers tell it apart by type.
/// </summary>
public class DeathProtectionGlyphCastEvent : GlyphCastEvent
{
    public DeathProtectionGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
