/// <summary>
/// The tokoloshe enemy
/// </summary>
public class Tokoloshe : EnemyBase
{
    /// <summary>
    /// Our tokoloshe's constructor
    /// </summary>
    /// <param name="_level"></param>
    public Tokoloshe(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Tokoloshe");
        spriteNumber = 8196;
		// Each tokoloshe gets its own new charm instance as its drop.
		dropItem = new TokolosheCharmItem();
		Effects.AddEffect(typeof(CowardlyEffect));
		// Physical resist 50, between the wraith's 30 and the goo's 90 to 100.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
    }
}
