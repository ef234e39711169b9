/// <summary>
/// Base for the glyph events here: it holds the casting player and the glyph item.
/// </summary>
public class GlyphCastEvent : GameEvent
{
    public PlayerObject player;
    public GlyphItem glyphItem;

    public GlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem)
    {
        player = _player;
        glyphItem = _glyphItem;
    }
}
