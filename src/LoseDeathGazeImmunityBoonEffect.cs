/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class LoseDeathGazeImmunityBoonEffect : AppliedEffect
{
    public LoseDeathGazeImmunityBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseDeathGazeImmunity");
        spriteNum = 6152;
    }
}
