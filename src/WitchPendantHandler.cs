/// <summary>
/// Adds a StoneSkinEffect to the casting player on each fireball glyph cast.
/// </summary>
public class WitchPendantHandler : GameEventHandler
{
    public WitchPendantHandler()
        : base(5)
    {
        typeList.Add(typeof(FireballGlyphCastEvent));
    }

    public void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        _event.player.Effects.AddEffect(typeof(StoneSkinEffect));
    }
}
