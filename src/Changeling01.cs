/*
 * Builds a changeling whose extra traits depend on the player's class: the constructor adds
 * class-specific effects, and the life and damage setup scale stats for other classes. Each check
 * compares the exact runtime type, so a class derived from one of those listed matches none of
 * them.
 */
using UnityEngine;

public class Changeling01 : EnemyBase {

    // -------------------------------------------------------------------------

    public Changeling01(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Changeling");
        spriteNumber = 8192 + 4;
        hueShift = 0.5f;

        // Needs GameManager.player and its class to be set, here and in both setup methods.
        if ( GameManager.player.Class.GetType() == typeof(ClassFighter) ) {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassWarlord) ) {
            // Adds one death-protection effect per level, so level 3 adds it three times.
            for(int i = 0; i < _level; ++i) {
                effects.AddEffect(typeof(DeathProtectionEffect));
            }
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassMonk) ) {
            effects.AddEffect(typeof(FastRegenEffect));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassPaladin) ) {
            Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50.0f, 100));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassRogue) ) {
            effects.AddEffect(typeof(FirstStrikeEffect));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassAssassin) ) {
            effects.AddEffect(typeof(PoisonStrikeEffect));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassWizard) ) {
            effects.AddEffect(typeof(MagicDamageEffect));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassSorcerer) ) {
            effects.AddEffect(typeof(MagicRetaliationEffect));
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassBloodmage) ) {
            effects.AddEffect(typeof(BloodlessEffect));
        }
    }

    // -------------------------------------------------------------------------

    protected override void SetupDamage() {
        base.SetupDamage();
        if ( GameManager.player.Class.GetType() == typeof(ClassBerserker) ) {
            // Computed as a double and truncated, so 10 damage becomes 13.
            Damage = (int)(Damage*1.35);
        }
    }

    // -------------------------------------------------------------------------

    protected override void SetupLife() {
        base.SetupLife();
        if ( GameManager.player.Class.GetType() == typeof(ClassPriest) ) {
            // Health is reset to the new maximum; for example, 15 becomes 22 after truncating
            // 22.5.
            HealthMax = (int)(HealthMax * 1.5f);
            Health = HealthMax;
        }
        if ( GameManager.player.Class.GetType() == typeof(ClassThief) ) {
            // Thieves get a smaller boost, so 15 becomes 19 after truncating 19.5.
            HealthMax = (int)(HealthMax * 1.3f);
            Health = HealthMax;
        }
    }

}
