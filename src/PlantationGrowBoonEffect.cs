/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PlantationGrowBoonEffect : AppliedEffect
{
    public PlantationGrowBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPlantationGrow");
        spriteNum = 6170;
    }
}
