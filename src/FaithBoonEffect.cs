/// <summary>
/// Boon effect that is given a localized description and a sprite number when built.
/// </summary>
public class FaithBoonEffect : AppliedEffect
{

    public FaithBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonFaith");
        spriteNum = 6160;
    }
}
