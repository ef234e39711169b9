/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class LoseManaBurnImmunityBoonEffect : AppliedEffect
{
    public LoseManaBurnImmunityBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseManaBurnImmunity");
        spriteNum = 6166;
    }
}
