/// <summary>
/// Boon effect that takes a localized description and a sprite number at construction.
/// </summary>
public class MageshieldBoonEffect : AppliedEffect
{
    public MageshieldBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMageshield");
        spriteNum = 6167;
    }
}
