/// <summary>
/// The zombie enemy
/// </summary>
public class Zombie : EnemyBase
{
    /// <summary>
    /// Our zombie's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Zombie(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Zombie");
        spriteNumber = 5121;
        Effects.AddEffect(typeof(UndeadEffect));
    }
    /// <summary>
    /// Sets whatever life a zombie has
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Truncating scale. For example, 15 * 1.5 = 22.5 gives 22.
        HealthMax = (int)(HealthMax * 1.5);
        // Refilled so the extra health is available from the start.
        Health = HealthMax;
    }
}
