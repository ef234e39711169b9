/// <summary>
/// The goo blob is a tutorial enemy
/// </summary>
public class TutorialGooLiveFire : EnemyBase
{
    /// <summary>
    /// Our goo blob's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGooLiveFire(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GooBlob");
        spriteNumber = 8193;
        // Physical resist 90, just below the plain tutorial goo's 100.
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 90f, 100));
    }

    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Scales down and truncates. For example, 25 * 0.6 = 15.
        HealthMax = (int)(HealthMax * 0.6f);
        // Refilled after scaling so it starts at the new maximum.
        Health = HealthMax;
    }
    /// <summary>
    /// Sets whatever damage a goo blob does
    /// </summary>
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Truncated after scaling. For example, 8 * 1.25 = 10.
        Damage = (int)(Damage * 1.25f);
    }
}
