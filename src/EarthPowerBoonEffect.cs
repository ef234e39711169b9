/// <summary>
/// Boon effect that is given a localized description and a sprite number when built.
/// </summary>
public class EarthPowerBoonEffect : AppliedEffect
{

    public EarthPowerBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonEarthPower"); 
        spriteNum = 6154;
    }

}
