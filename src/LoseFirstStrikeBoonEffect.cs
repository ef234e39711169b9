/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class LoseFirstStrikeBoonEffect : AppliedEffect
{
    public LoseFirstStrikeBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseFirstStrike");
        spriteNum = 6157;
    }
}
