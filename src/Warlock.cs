/// <summary>
/// The warlock enemy
/// </summary>
public class Warlock : EnemyBase
{
    /// <summary>
    /// Our warlock's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Warlock(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Warlock");
        spriteNumber = 5124;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }
    /// <summary>
    /// Sets whatever damage a Warlock does
    /// </summary>
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // A double multiply truncated to int. For example, 20 * 1.35 = 27.
        Damage = (int)(Damage * 1.35);
    }
}
