/// <summary>
/// Boon effect that holds a remove-stack count: 1 by default, or the value passed in. Each
/// constructor stores the count and then calls the helper, which formats the count into the
/// localized description before the sprite is set.
/// </summary>
public class CurseRemoveBoonEffect : AppliedEffect
{
    int removeStack;
    public CurseRemoveBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        removeStack = 1;
        UpdateDescription();
        spriteNum = 6152;
    }

    public CurseRemoveBoonEffect(EffectManager _effectManager, int _removeStack) : base(_effectManager)
    {
        removeStack = _removeStack;
        UpdateDescription();
        spriteNum = 6152;
    }

    void UpdateDescription()
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonCurseRemove"), this.removeStack);
    }
}
