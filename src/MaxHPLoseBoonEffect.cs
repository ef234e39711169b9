/// <summary>
/// Boon effect that holds a max health loss: 5 by default, or the value passed in. Each constructor
/// formats the loss into the localized description itself, without a helper, and sets the same
/// sprite number.
/// </summary>
public class MaxHPLoseBoonEffect : AppliedEffect
{
    int healthLoss;
    
    public MaxHPLoseBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        healthLoss = 5;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss"), this.healthLoss);
        spriteNum = 6165;
    }

    public MaxHPLoseBoonEffect(EffectManager _effectManager, int _healthLoss) : base(_effectManager)
    {
        healthLoss = _healthLoss;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss"), this.healthLoss);
        spriteNum = 6165;
    }
}
