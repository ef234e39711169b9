/// <summary>
/// An accolade worth 1500 with fixed English text and no flag set.
/// </summary>
public class PoisonAccolade : AccoladeBase
{
    public PoisonAccolade()
    {
        this.name = "Feeling Queasy";
        this.description = "Get poisoned 10 times";
        this.score = 1500;
    }
}
