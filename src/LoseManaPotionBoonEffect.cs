/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class LoseManaPotionBoonEffect : AppliedEffect
{

    public LoseManaPotionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseManaPotion");
        spriteNum = 6146;
    }
}
