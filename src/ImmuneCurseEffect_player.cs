/*
 * Each time this effect is applied, it strips every stacked curse from the global player's effect
 * manager. Removing it only calls the base class.
 */
using UnityEngine;

public class ImmuneCurseEffect_player : AppliedEffect
{
    public ImmuneCurseEffect_player(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneCurseEffect_player");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneCurseEffect_player");
        spriteNum = 6152;
    }

    public override void Apply()
    {
        base.Apply();

        // Works on GameManager.player whichever manager owns this effect, and does nothing when no
        // player exists.
        if (GameManager.player != null)
        {
            // Remove any curses from the player.
            while (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
            {
                // RemoveEffect drops one stack per call, so the loop runs until CheckEffect
                // reports none left.
                GameManager.player.Effects.RemoveEffect(typeof(CursedEffect));
            }
        }
    }

    public override void Remove()
    {
        base.Remove();
    }
}
