/// <summary>
/// The goat boss of the tutorial
/// </summary>
public class TutorialGoatBoss : EnemyBoss
{
    /// <summary>
    /// Our goat's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGoatBoss(int _level) : base(_level)
    {
        // Uses a boss-specific name key, unlike the two other goats that share the same sprite.
        name = textManager.GetText("EnemyBossName_TutorialGoat");
        speech = textManager.GetText("EnemyBossSpeech_TutorialGoat");
        spriteNumber = 5120;
        dropItem = new GoatHead();
    }

    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Scales up and truncates. For example, 30 * 1.25 = 37.5 gives 37.
        HealthMax = (int)(HealthMax * 1.25f);
        // Refilled after scaling so the fight starts at full health.
        Health = HealthMax;
    }
    /// <summary>
    /// Sets whatever damage the goat boss does
    /// </summary>
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Scales the base damage and truncates. For example, 10 * 1.25 = 12.5 gives 12.
        Damage = (int)(Damage * 1.25f);
    }
}
