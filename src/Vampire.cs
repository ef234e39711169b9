/// <summary>
/// The vampire enemy
/// </summary>
public class Vampire : EnemyBase
{
    /// <summary>
    /// Our vampire's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Vampire(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Vampire");
        spriteNumber = 5126;
        // Both effects are added by type, with no tuning values.
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(LifeStealEffect));
    }
}
