/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class LoseDeathProtectionBoonEffect : AppliedEffect
{
    public LoseDeathProtectionBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseDeathProtect");
        spriteNum = 6153;
    }
}
