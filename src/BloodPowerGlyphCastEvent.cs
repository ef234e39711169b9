/// <summary>
/// Carries a glyph cast plus the health it costs, computed once from the player when the event is
/// built.
/// </summary>
public class BloodPowerGlyphCastEvent : GlyphCastEvent
{
    public int healthLoss;

    public BloodPowerGlyphCastEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
        healthLoss = 0;
        BloodPowerGlyph glyph = _glyphItem as BloodPowerGlyph;
        // healthLoss stays 0 unless the glyph item really is a BloodPowerGlyph, because the `as`
        // cast otherwise gives null.
        if (glyph != null)
        {
            healthLoss = glyph.CalcHealthCost(_player);
        }
    }
}
