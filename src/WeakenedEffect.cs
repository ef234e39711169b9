/// <summary>
/// Tracks a stackable weaken amount on an affected entity and keeps its long and short descriptions
/// in step with that amount. Constructing, applying, removing, combining and splitting each post a
/// player damage UI event for the current player, and applying or combining also posts a weaken
/// sound for each affected side. Combining adds another effect's amount, and splitting subtracts it
/// and removes the effect once the amount reaches zero or less.
/// </summary>
public class WeakenedEffect : AppliedEffect
{
    /// <summary>
    /// This amount fills {0} in both description texts, and it starts at 1 when no amount is given.
    /// </summary>
    public float weakenAmount;

    public WeakenedEffect(EffectManager _effectManager, float _weakenAmount) : base(_effectManager)
    {
        weakenAmount = _weakenAmount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
        spriteNum = 6177;
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    public WeakenedEffect(EffectManager _effectManager) : base(_effectManager)
    {
        weakenAmount = 1f;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
        spriteNum = 6177;
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    public override void Apply()
    {
        // The base class is applied first. The sound is then chosen per affected entity, and both
        // sounds play when the flags mark player and enemy.
        base.Apply();
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            EventManager.AddEvent(new AudioWeakenEvent(0f, true));
        }
        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            EventManager.AddEvent(new AudioWeakenEvent(0f, false));
        }
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    public override void Remove()
    {
        base.Remove();
        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The argument must be a WeakenedEffect or the cast throws. Amounts 1 and 2 combine to 3,
        // and both texts are rebuilt with the new value.
        weakenAmount += ((WeakenedEffect)_effect).weakenAmount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
        if ((effectManager.AffectedEntity & Affects.Player) > 0)
        {
            EventManager.AddEvent(new AudioWeakenEvent(0f, true));
        }
        if ((effectManager.AffectedEntity & Affects.Enemy) > 0)
        {
            EventManager.AddEvent(new AudioWeakenEvent(0f, false));
        }

        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        // The texts are rebuilt before the removal check, so at removal they show 0 or a negative
        // amount.
        weakenAmount -= ((WeakenedEffect)_effect).weakenAmount;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_WeakenedEffect"), weakenAmount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_WeakenedEffect"), weakenAmount);
        // With 1 left and 1 split off, the amount becomes 0 and the effect removes itself. Remove
        // also posts the UI event, so two are posted in that case.
        if (weakenAmount <= 0f)
        {
            Remove();
        }

        EventManager.AddEvent(new UIPlayerDamageEvent(GameManager.player));
    }
}
