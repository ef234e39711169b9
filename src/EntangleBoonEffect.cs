/// <summary>
/// Boon effect that takes a localized description and a sprite number at construction.
/// </summary>
public class EntangleBoonEffect : AppliedEffect
{
    public EntangleBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonEntangle");
        spriteNum = 6178;
    }
}
