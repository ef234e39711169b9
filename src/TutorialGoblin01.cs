/// <summary>
/// The goblin is a tutorial enemy
/// </summary>
public class TutorialGoblin01 : EnemyBase
{
    /// <summary>
    /// Our Goblin's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGoblin01(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Goblin");
        spriteNumber = 5123;
        // The effect is added by type only, with no tuning values, unlike the resist effects.
        effects.AddEffect(typeof(FirstStrikeEffect));
    }
    /// <summary>
    /// Sets whatever damage a goblin does
    /// </summary>
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // A flat 2 that replaces the base damage whatever the level.
        Damage = 2;
    }
    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Both values are set to 10 so the goblin starts full, whatever the level.
        HealthMax = 10;
        Health = 10;
    }
}
