/// <summary>
/// Boon effect that sets only its short description from localized text, plus a sprite number.
/// </summary>
public class RemoveCorrosionBoonEffect : AppliedEffect
{
    public RemoveCorrosionBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonRemoveCorrode");
        spriteNum = 6180;
    }
}
