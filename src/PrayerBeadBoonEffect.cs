/// <summary>
/// Boon effect that takes a localized description and a sprite number at construction.
/// </summary>
public class PrayerBeadBoonEffect : AppliedEffect
{
    public PrayerBeadBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPrayerBead");
        spriteNum = 6165;
    }
}
