/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PartRegenBoonEffect : AppliedEffect
{
    public PartRegenBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPartRegen");
        spriteNum = 6161;
    }
}
