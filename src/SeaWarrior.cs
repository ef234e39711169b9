/*
 * Sea warrior that drops a reveal glyph with no conversion value, is pacifist through a
 * SeaWarriorEvent, blinks, and has seven death protections but low health and damage.
 */
using UnityEngine;

public class SeaWarrior : EnemyBase {
	// -------------------------------------------------------------------------
	
	public SeaWarrior( int _level ) : base( _level ) {

        name = textManager.GetText("EnemyName_SeaWarrior");
        dropItem = new RevealGlyph();
        dropItem.ConversionValue = 0;
		spriteNumber = 4096 + 1024 + 8 + 4 + 2;
        hueShift = 0.5f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SeaWarriorEvent(this)));

		for ( int i = 0; i < 7; ++i ) {
			effects.AddEffect( typeof( DeathProtectionEffect ) );
		}

        Effects.AddEffect(typeof(BlinkEffect));

	}

	// -------------------------------------------------------------------------
	
	protected override void SetupLife() {
		base.SetupLife();
		// Scales health to two fifths, so 50 becomes 20, and Health is refilled.
		HealthMax = (int)(HealthMax * 2.0f / 5.0f);
		Health = HealthMax;
	}
	
	// -------------------------------------------------------------------------
	
	protected override void SetupDamage() {
		base.SetupDamage();
		// Truncated, so 12 damage becomes 3.
		Damage = (int)(Damage * 0.3f);
	}
}
