/// <summary>
/// The wraith enemy
/// </summary>
public class Wraith : EnemyBase
{
    /// <summary>
    /// Our wraith's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Wraith(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Wraith");
        spriteNumber = 8198;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
		// Physical resist 30, on top of the three effects added by type.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 30f, 100));
    }
    /// <summary>
    /// Sets whatever life a wraith should haaaavve
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Truncating scale. For example, 30 * 0.75 = 22.5 gives 22.
        HealthMax = (int)(HealthMax * 0.75);
        // Refilled after scaling so the wraith starts full.
        Health = HealthMax;
    }
}
