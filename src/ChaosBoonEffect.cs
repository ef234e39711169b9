/// <summary>
/// Boon effect that sets only its short description from localized text, plus a sprite.
/// </summary>
public class ChaosBoonEffect : AppliedEffect
{
    public ChaosBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonChaos");
        spriteNum = 6161;
    }
}
