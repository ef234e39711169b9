/// <summary>
/// Boon effect that is given a localized description and a sprite number when built.
/// </summary>
public class ManaBoonEffect : AppliedEffect
{
    public ManaBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMana");
        spriteNum = 6163;
    }
}
