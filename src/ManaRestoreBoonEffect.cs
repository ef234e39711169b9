/// <summary>
/// Boon effect that holds a mana restore percent: 5 by default, or the value passed in. Both
/// constructors store the percent and then call the helper, which formats it into the localized
/// description. The sprite number is the same for both constructors.
/// </summary>
public class ManaRestoreBoonEffect : AppliedEffect
{
    int manaPercent;

    public ManaRestoreBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        manaPercent = 5;
        UpdateDescription();
        spriteNum = 6165;
    }

    public ManaRestoreBoonEffect(EffectManager _effectManager, int _manaPercent) : base(_effectManager)
    {
        manaPercent = _manaPercent;
        UpdateDescription();
        spriteNum = 6165;
    }

    void UpdateDescription()
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonManaRestore"), this.manaPercent);
    }
}
