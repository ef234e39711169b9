/// <summary>
/// Knock-back cast that adds the targeted enemy to the player and glyph item.
/// </summary>
public class KnockBackGlyphCastEvent : GlyphCastEvent
{
    public EnemyBase target;

    public KnockBackGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem, EnemyBase _target) : base(_player, _glyphItem)
    {
        target = _target;
    }
}
