/// <summary>
/// An accolade worth 1000 with fixed English text and no flag set.
/// </summary>
public class ManaPotionAccolade : AccoladeBase
{
    public ManaPotionAccolade()
    {
        this.name = "Lay off the Spirits";
        this.description = "Never use a Mana Potion";
        this.score = 1000;
    }
}
