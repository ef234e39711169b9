/*
 * Builds a boss whose traits are rolled at construction. It gets exactly one of physical or magic
 * resistance, then separate coin flips for magic damage and bloodlessness. Its health and damage
 * are each scaled by their own random factor.
 */
using UnityEngine;

public class AvatarMimic : EnemyBase
{
    public AvatarMimic(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyBossName_AvatarMimic");
        spriteNumber = (int)ESpriteIndex.ArmourStatue;
        // Gives a hue shift anywhere from 0.75 to 1.25.
        hueShift = Random.Range(0f, 0.5f) + 0.75f;
        // Unity's integer Random.Range excludes the upper bound, so this yields 0 or 1, and each
        // case adds one resistance.
        int roll = Random.Range(0, 2);

        switch (roll)
        {
            case 0:
                Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
                break;
            case 1:
                Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));
                break;
        }

        roll = Random.Range(0, 2);
        
        if(roll == 0)
        {
            Effects.AddEffect(typeof(MagicDamageEffect));
        }
       
        roll = Random.Range(0, 2);

        if (roll == 0)
        {
            Effects.AddEffect(typeof(BloodlessEffect));
        }
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        // Each call rolls its own factor: 0.5 turns 100 into 50, 1.2 turns it into 120, and the
        // cast truncates.
        HealthMax = (int)(HealthMax * Random.Range(0.5f, 1.5f));
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * Random.Range(0.5f, 1.5f));
    }
}
