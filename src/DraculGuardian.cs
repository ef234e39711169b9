/// <summary>
/// Creates a guardian that mirrors the player. It copies the player class sprite flipped and is
/// marked as having spoken. It overwrites base damage and health with values read from
/// GameManager.player, so the player must be set before construction.
/// </summary>
public class DraculGuardian : EnemyBoss{
	
	public DraculGuardian( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyName_DraculGuardian" );
		spriteNumber = GameManager.player.Class.SpriteNumber;
		spriteFlip = true;
		hasSpoken = true;
	}
	
	protected override void SetupDamage(){
		base.SetupDamage ();
		// Adds the bonus percentage on top of adjusted base damage. For example, 40 + 40 × 25 /
		// 100.0 = 50.
		damage = (int)( GameManager.player.AdjustedBaseDamage + GameManager.player.AdjustedBaseDamage*GameManager.player.BonusDamagePercentage/100.0f );
	}	
	protected override void SetupLife(){
		base.SetupLife();
		// Reads the player's maximum at setup time, so later player changes don't alter this
		// guardian.
		health = (int)(GameManager.player.HealthMax*1f);
		healthMax = health;
	}
}
