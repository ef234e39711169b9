/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PolymorphBoonEffect : AppliedEffect
{
    public PolymorphBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPolymorph");
        spriteNum = 6155;
    }
}
