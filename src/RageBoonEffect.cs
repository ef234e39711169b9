/// <summary>
/// Boon effect that is given a localized description and a sprite number when built.
/// </summary>
public class RageBoonEffect : AppliedEffect
{

    public RageBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonRage");
        spriteNum = 6151;
    }
}
