/// <summary>
/// The goat is a tutorial boss
/// </summary>
public class TutorialGoat02 : EnemyBoss
{
    /// <summary>
    /// Our goat's constructor
    /// </summary>
    /// <param name="_level"></param>
    public TutorialGoat02(int _level)
        : base(_level)
    {
        // This shares the regular goat's name key but also has a boss speech and a drop.
        name = textManager.GetText("EnemyName_Goat");
        speech = textManager.GetText("EnemyBossSpeech_TutorialGoat");
        spriteNumber = 5120;
        // Each goat gets its own new GoatHead instance as its drop.
        dropItem = new GoatHead();
		
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
    }

    /// <summary>
    /// Sets whatever life it should
    /// </summary>
    protected override void SetupLife()
    {
        base.SetupLife();
        // Scales the base maximum and truncates it to an int. For example, 47 * 0.9 = 42.3 gives
        // 42.
        HealthMax = (int)(HealthMax  * 0.9f); ;
        // Refilled after scaling so the boss starts at the reduced maximum.
        Health = HealthMax;
    }
}
