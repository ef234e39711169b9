/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class RetaliationBoonEffect : AppliedEffect
{

    public RetaliationBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonRetaliation");
        spriteNum = 6163;
    }
}
