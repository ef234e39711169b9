/*
 * Stacking burn effect whose texts show its effectCount, and they are rebuilt after each base
 * Apply and Remove.
 */
using System.Collections.Generic;

public class BurningEffect : AppliedEffect
{
    public BurningEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BurningEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect");
        spriteNum = 6164;
    }

    /// <summary>
    /// Calls the base first, then formats both texts with whatever count the base leaves.
    /// </summary>
    public override void Apply()
    {
        base.Apply();
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BurningEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect"), effectCount);

        // At player level 3, a count of 6 or more adds the max suffix. With no player, no suffix
        // is added.
        if (GameManager.player != null && GameManager.player.Level * 2 <= effectCount)
            ShortDescription += TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect_Max");

        // Only Apply posts this codex event, which is keyed by the effect's string form.
        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(this.ToString()));
    }

    public override void Remove()
    {
        base.Remove();
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BurningEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect"), effectCount);
        if (GameManager.player != null && GameManager.player.Level * 2 <= effectCount)
            ShortDescription += TextManager.getTextManager().GetText("EffectShortDescription_BurningEffect_Max");
    }
}
