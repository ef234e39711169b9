/*
 * Tracks a stack of protections whose short text shows the stack count in brackets once the count
 * is above one. It also queues audio events when the stack grows or shrinks. Apply, Remove,
 * CombineEffect and SplitEffect each call the base class first, then refresh the short text or
 * raise a sound. Which sound events are raised depends on the owning manager's entity flags.
 */
using UnityEngine;

public class DeathProtectionEffect : AppliedEffect
{
    public DeathProtectionEffect(EffectManager _effectManager)
        : base(_effectManager)
    {

        Description = TextManager.getTextManager().GetText("EffectDescription_DeathProtectionEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        // The suffix appears only above one: a count of 3 gives the short text followed by " (3)",
        // while a count of 1 leaves it bare.
        if (effectCount > 1)
            ShortDescription = ShortDescription + " (" + effectCount + ")";
        spriteNum = 6153;
    }

    public override void Apply()
    {
        base.Apply();
        
        // The text is rebuilt after the base call, so the suffix reads the count as the base call
        // left it.
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        if (effectCount > 1)
            ShortDescription = ShortDescription + " (" + effectCount + ")";

        PlayAddSoundEffect();
    }

    public override void Remove()
    {
        base.Remove();
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DeathProtectionEffect");
        if (effectCount > 1)
            ShortDescription = ShortDescription + " (" + effectCount + ")";
        PlayRemoveSoundEffect();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        base.CombineEffect(_effect);
        PlayAddSoundEffect();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        base.SplitEffect(_effect);
        PlayRemoveSoundEffect();
    }

    protected void PlayAddSoundEffect()
    {
        // This is a bit test against the Player flag; a manager whose flags include both kinds
        // passes both checks.
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            EventManager.AddEvent(new AudioDeathProtectOn(0, true));
        }
        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
        }
    }

    protected void PlayRemoveSoundEffect()
    {
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            // Player and enemy owners queue the same off event, differing only in its boolean
            // argument.
            EventManager.AddEvent(new AudioDeathProtectOff(0, true));
        }
        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            EventManager.AddEvent(new AudioDeathProtectOff(0, false));
        }
    }
}
