/*
 * Defines a boss with fixed stats of 9999 health and 75 damage, plus a pacifist effect holding an
 * event built around this instance.
 */
using UnityEngine;

public class AvatarWatcher : EnemyBase
{
    public AvatarWatcher(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyBossName_AvatarWatcher");
        spriteNumber = (int)ESpriteIndex.Warlock;
        hueShift = 0.5f;
        // Passing this enemy ties the event to this particular instance.
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new AvatarWatcherEvent(this)));
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 9999;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 75;
    }
}
