/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class ExperienceBoonEffect : AppliedEffect
{
    public ExperienceBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonExperience");
        spriteNum = 6169;
    }
}
