/// <summary>
/// The viper serpent enemy
/// </summary>
public class ViperSerpent : EnemyBase
{
    /// <summary>
    /// Our viper serpent's constructor
    /// </summary>
    /// <param name="_level"></param>
    public ViperSerpent(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_ViperSerpent");
        spriteNumber = 5125;
        hueShift = 0.75f;
		// Added by type alongside BlinkEffect, with no tuning values.
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(BlinkEffect));
    }
}
