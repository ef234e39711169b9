/// <summary>
/// The Yang enemy
/// </summary>
public class Yang : EnemyBase
{
    /// <summary>
    /// Our Yang's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Yang(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Yang");
        spriteNumber = 5133;
        // Yang and Yin share sprite 5133 and differ only in hue shift, 0.75 here against 0.25.
        hueShift = 0.75f;
        // Both halves carry NoExperienceEffect.
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}

/// <summary>
/// The Yin enemy
/// </summary>
public class Yin : EnemyBase
{
    /// <summary>
    /// Our Yin's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Yin(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Yin");
        spriteNumber = 5133;
        // The opposite hue of Yang on the same sprite.
        hueShift = 0.25f;
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
