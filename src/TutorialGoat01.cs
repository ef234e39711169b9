/// <summary>
/// The goat is a tutorial enemy
/// </summary>
public class TutorialGoat01 : EnemyBase
{
    /// <summary>
    /// Our goat's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGoat01(int _level)
        : base(_level)
    {
        // The name comes from the text table by key, so renaming the key there also renames this
        // enemy.
        name = textManager.GetText("EnemyName_Goat");
        spriteNumber = 5120;

        // The effect is built here with explicit numbers (25 and 100) rather than added by type,
        // so its strength is fixed per enemy.
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
    }

    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        // The base runs first so the fixed values below replace whatever the base set up.
        base.SetupLife();
        HealthMax = 100;
        // Set after HealthMax so the goat starts at full health (100 of 100).
        Health = HealthMax;
    }
    /// <summary>
    /// Sets whatever damage a goat does
    /// </summary>
    protected override void SetupDamage()
    {
        // The base runs first; the flat 15 then replaces any level-based damage.
        base.SetupDamage();
        Damage = 15;
    }
}
