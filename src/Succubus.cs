/// <summary>
/// The succubus enemy
/// </summary>
public class Succubus : EnemyBase
{
    /// <summary>
    /// Our succubus' constructor
    /// </summary>
    /// <param name="_level"></param>
    public Succubus(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Succubus");
        spriteNumber = 5132;
        hueShift = 0.75f;
		// This effect is built with a 0.5 argument, while WeakenStrikeEffect below is added by
		// type only.
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, .5f));
		effects.AddEffect(typeof(WeakenStrikeEffect));
    }

    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Truncating scale. For example, 50 * 0.9 = 45.
        HealthMax = (int)(HealthMax * 0.9f); ;
        // Refilled so the succubus starts at its reduced maximum.
        Health = HealthMax;
    }
}
