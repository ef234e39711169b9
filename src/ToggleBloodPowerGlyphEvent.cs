/// <summary>
/// GlyphCastEvent subtype with no fields of its own; only its type differs.
/// </summary>
public class ToggleBloodPowerGlyphEvent : GlyphCastEvent
{
    public ToggleBloodPowerGlyphEvent(PlayerObject _player, GlyphItem _glyphItem) : base(_player, _glyphItem)
    {
    }
}
