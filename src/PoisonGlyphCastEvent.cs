/// <summary>
/// Poison cast that adds the targeted enemy to the player and glyph item.
/// </summary>
public class PoisonGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase target;

    public PoisonGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target) : base(_player, _glyphItem)
    {
        target = _target;
    }
}
