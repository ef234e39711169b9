/// <summary>
/// The goo blob is a tutorial enemy
/// </summary>
public class TutorialGoo : EnemyBase
{
    /// <summary>
    /// Our goo blob's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGoo(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_GooBlob");
        spriteNumber = 8193;
		// Physical resist 100, the mirror of the golem's magic resist.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 100f, 100));
    }

    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // A fixed 4 for both values, whatever the level.
        healthMax = 4;
        health = 4;
    }
}
