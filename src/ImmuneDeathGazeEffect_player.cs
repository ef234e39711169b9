/*
 * A fixed-text effect with its own localised long and short descriptions and icon number. Its
 * Apply and Remove overrides add nothing beyond the base calls.
 */
using UnityEngine;

public class ImmuneDeathGazeEffect_player : AppliedEffect
{
    public ImmuneDeathGazeEffect_player(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneDeathGazeEffect_player");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneDeathGazeEffect_player");
        spriteNum = 6152;
    }

    public override void Apply()
    {
        base.Apply();
    }

    public override void Remove()
    {
        base.Remove();
    }
}
