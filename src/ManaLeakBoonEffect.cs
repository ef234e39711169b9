/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class ManaLeakBoonEffect : AppliedEffect
{

    public ManaLeakBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonManaLeak");
        spriteNum = 6164;
    }
}
