/// <summary>
/// Wall-blast cast that adds the grid position it targets to the player and glyph item.
/// </summary>
public class WallBlastGlyphCastEvent : GlyphCastEvent
{
    public GridPos targetPos;

    public WallBlastGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, GridPos _targetPos) : base(_player, _glyphItem)
    {
        targetPos = _targetPos;
    }
}
