/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class LoseHealthPotionBoonEffect : AppliedEffect
{

    public LoseHealthPotionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseHealthPotion");
        spriteNum = 6146;
    }
}
