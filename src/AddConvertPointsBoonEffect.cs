/// <summary>
/// Boon effect that carries a conversion point count: 10 with the short constructor, or the value
/// passed in. Both constructors pass the count to the helper, which formats it into the localized
/// template. The helper stores the result as ShortDescription, not Description, and the sprite is
/// the same either way.
/// </summary>
public class AddConvertPointsBoonEffect : AppliedEffect
{
    int convertPoints;

    public AddConvertPointsBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        convertPoints = 10;
        UpdateDescription();
        spriteNum = 13314;
    }

    public AddConvertPointsBoonEffect(EffectManager _effectManager, int _convertPoints) : base(_effectManager)
    {
        convertPoints = _convertPoints;
        UpdateDescription();
        spriteNum = 13314;
    }

    void UpdateDescription()
    {
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonAddConversion"), this.convertPoints);
    }
}
