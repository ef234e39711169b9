/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class VineFormBoonEffect : AppliedEffect
{
    public VineFormBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonVineForm");
        spriteNum = 6170;
    }
}
