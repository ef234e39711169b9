/// <summary>
/// Petrify cast aimed either at an enemy or at a grid position. Each constructor sets the field it
/// does not use to null.
/// </summary>
public class PetrifyGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase target;
    public GridPos pos;

    public PetrifyGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target) : base(_player, _glyphItem)
    {
        target = _target;
        pos = null;
    }

    /// <summary>
    /// In the position form target is null, while in the enemy form pos is null.
    /// </summary>
    public PetrifyGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, GridPos _pos) : base(_player, _glyphItem)
    {
        target = null;
        pos = _pos;
    }
}
