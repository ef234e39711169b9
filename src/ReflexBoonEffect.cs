/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class ReflexBoonEffect : AppliedEffect
{

    public ReflexBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonReflex");
        spriteNum = 6158;
    }
}
