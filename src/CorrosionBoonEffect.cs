/// <summary>
/// Boon effect with a corrode count fixed at 1. A helper called from the constructor formats that
/// count into the localized description.
/// </summary>
public class CorrosionBoonEffect : AppliedEffect
{
    int corrodeNum;

    public CorrosionBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        corrodeNum = 1;
        UpdateDescription();
        spriteNum = 6149;
    }

    void UpdateDescription()
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonCorrosion"), this.corrodeNum);
    }
}
