/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class MaxHPLose5BoonEffect : AppliedEffect
{
    public MaxHPLose5BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss5");
        spriteNum = 6165;
    }
}
