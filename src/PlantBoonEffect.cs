/// <summary>
/// Boon effect that holds a plant count: 1 by default, or the value passed in. The helper formats
/// that count into the localized template and stores the result as ShortDescription only.
/// </summary>
public class PlantBoonEffect : AppliedEffect
{
    int plantNum;

    public PlantBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        plantNum = 1;
        UpdateDescription();
        spriteNum = 6170;
    }

    public PlantBoonEffect(EffectManager _effectManager, int _plantNum) : base(_effectManager)
    {
        plantNum = _plantNum;
        UpdateDescription();
        spriteNum = 6170;
    }

    void UpdateDescription()
    {
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPlant"), this.plantNum);
    }
}
