/// <summary>
/// The golem is a tutorial enemy
/// </summary>
public class TutorialGolem : EnemyBase
{
    /// <summary>
    /// Our golem's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGolem(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Golem");
        spriteNumber = 8192;
		// Resist value 100, four times the goat's 25.
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100f, 100));
    }
    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // The health fields are written directly, and both are set to 21 so the golem starts full.
        health = 21;
        healthMax = 21;
    }
}
