/// <summary>
/// Boon effect for a max mana change: 1 by default, or the value passed in. The helper, called by
/// both constructors, sets both the text and the sprite by sign. Zero or more uses the gain
/// template and one sprite, and a negative value uses the lose template and a different sprite. No
/// sprite is set anywhere else.
/// </summary>
public class MaxMPBoonEffect : AppliedEffect
{
    int manaGain;

    public MaxMPBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        manaGain = 1;
        UpdateDescription();
    }

    public MaxMPBoonEffect(EffectManager _effectManager, int _manaGain) : base(_effectManager)
    {
        manaGain = _manaGain;
        UpdateDescription();
    }

    void UpdateDescription()
    {
        if (manaGain >= 0)
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPGain"), manaGain);
            spriteNum = 6161;
        }
        else
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPLose"), manaGain);
            spriteNum = 6165;
        }
    }
}
