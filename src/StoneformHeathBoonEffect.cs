/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class StoneformHeathBoonEffect : AppliedEffect
{

    public StoneformHeathBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneformHealth");
        spriteNum = 6156;
    }
}
