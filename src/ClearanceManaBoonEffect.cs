/// <summary>
/// Boon effect whose constructor assigns a fixed localized description and an icon sprite number.
/// </summary>
public class ClearanceManaBoonEffect : AppliedEffect
{
    public ClearanceManaBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonClearanceMana");
        spriteNum = 6163;

    }

}
