/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PhysResistGain20Effect : AppliedEffect
{
    public PhysResistGain20Effect(EffectManager _effectManager) : base(_effectManager)
    {
         Description = TextManager.getTextManager().GetText("EffectDescription_BoonPhysResistGain20");
         spriteNum = 6153;
    }
}
