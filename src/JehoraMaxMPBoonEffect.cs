/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class JehoraMaxMPBoonEffect : AppliedEffect
{
    public JehoraMaxMPBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonJehoraMaxMP");
        spriteNum = 6156;
    }
}
