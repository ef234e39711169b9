/// <summary>
/// Boon effect that sets a localized description and a sprite number in its constructor.
/// </summary>
public class CommandBoonEffect : AppliedEffect
{

    public CommandBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonCommand");
        spriteNum = 6155;
    }
}
