/// <summary>
/// Boon effect that sets only its short description from localized text, plus a sprite number.
/// </summary>
public class RemoveWeakenBoonEffect : AppliedEffect
{
    public RemoveWeakenBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonRemoveWeaken");
        spriteNum = 6179;
    }
}
