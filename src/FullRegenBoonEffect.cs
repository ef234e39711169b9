/// <summary>
/// Boon effect that takes a localized description and a sprite number at construction.
/// </summary>
public class FullRegenBoonEffect : AppliedEffect
{
    public FullRegenBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonFullRegen");
        spriteNum = 6161;
    }
}
