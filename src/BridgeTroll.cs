/*
 * Defines a troll that drops a sensation stone and carries fast regeneration, a berserker effect,
 * and both physical and magic resistance. It has a quarter more health and a quarter less damage
 * than the base.
 */
using UnityEngine;

public class BridgeTroll : EnemyBase
{
    public BridgeTroll(int _level) : base(_level)
    { 
        name = textManager.GetText("EnemyName_BridgeTroll");
        spriteNumber = (int)ESpriteIndex.Troll;
        hueShift = 0.17f;
        dropItem = new SensationStoneItem();
        Effects.AddEffect(typeof(FastRegenEffect));
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // 40 becomes 50, and 10 becomes 12 because 12.5 is truncated.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // 10 becomes 7 because 7.5 is truncated.
        Damage = (int)(Damage * 0.75f);
    }
}
