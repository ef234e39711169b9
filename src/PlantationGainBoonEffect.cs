/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PlantationGainBoonEffect : AppliedEffect
{
    public PlantationGainBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPlantationGain");
        spriteNum = 6148;
    }
}
