/// <summary>
/// Holds the sprite numbers the bosses show, by the enemy or hero class whose art it is.
/// </summary>
public class SpriteManager
{
	public enum SpriteLink{
		EnemyThief		= 4097,		// class sheet cell 1, ClassThief
		EnemyMage		= 4098,		// class sheet cell 2, ClassWizard
		EnemyPaladin	= 4107,		// class sheet cell 11, ClassPaladin
		EnemyGoat		= 5120,
		EnemyMeatMan	= 5122,
		EnemyGoblin		= 5123,
		EnemyWarlock	= 5124,
		EnemySnake		= 5125,
		EnemyGorgon		= 5132,
		EnemyNaga		= 5133,
		EnemyBandit		= 5134,
		EnemyGolem		= 8192,
		EnemyGooBlob	= 8193,
		EnemyWraith		= 8198,
		EnemyMinotaur	= 8200
	}
}
