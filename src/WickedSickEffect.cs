/// <summary>
/// Sets only its localized long and short descriptions and a sprite number, and adds no behaviour
/// of its own.
/// </summary>
public class WickedSickEffect : AppliedEffect
{
    public WickedSickEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_WickedSickEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WickedSickEffect");
        spriteNum = 6181;
    }
}
