/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class JehoraMaxHPBoonEffect : AppliedEffect
{
    public JehoraMaxHPBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonJehoraMaxHP");
        spriteNum = 6156;
    }
}
