/// <summary>
/// Summon cast that carries the enemy to summon and the grid position it is sent to, on top of the
/// player and glyph item held by the base.
/// </summary>
public class SummonGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase enemy;
    public GridPos destination;

    public SummonGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _enemy, GridPos _destination) : base(_player, _glyphItem)
    {
        enemy = _enemy;
        destination = _destination;
    }
}
