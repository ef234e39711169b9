/// <summary>
/// GlyphCastEvent subtype with no fields of its own, so only its type differs.
/// </summary>
public class LoadKnockBackGlyphEvent : GlyphCastEvent
{
    public LoadKnockBackGlyphEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
