/// <summary>
/// Pairs this effect with a MagicDamageEffect, but only when its manager's AffectedEntity is the
/// player. Each Apply adds one and each Remove removes one, after the base class has adjusted this
/// effect's own count. On any other entity only the count changes.
/// </summary>
public class BlessStrikeEffect : AppliedEffect {//Player attack causes holy damage against undead and heals the living
    public BlessStrikeEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BlessStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BlessStrikeEffect");
        spriteNum = 6157;
    }

    public override void Apply()
    {
        base.Apply();
        if(effectManager.AffectedEntity == Affects.Player)
        {
            effectManager.AddEffect(typeof(MagicDamageEffect));
        }
    }

    public override void Remove()
    {
        base.Remove();
        if(effectManager.AffectedEntity == Affects.Player)
        {
            effectManager.RemoveEffect(typeof(MagicDamageEffect));
        }
    }
}
