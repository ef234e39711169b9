/// <summary>
/// Boon effect that is given a localized description and a sprite number when built.
/// </summary>
public class ClearanceBoonEffect : AppliedEffect
{
    public ClearanceBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonClearance");
        spriteNum = 6170;

    }
}
