/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class MagicBoonEffect : AppliedEffect
{

    public MagicBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMagic");
        spriteNum = 6163;
    }
}
