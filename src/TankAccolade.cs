/// <summary>
/// An accolade worth 2000 with fixed English text and no flag set.
/// </summary>
public class TankAccolade : AccoladeBase
{
    public TankAccolade()
    {
        this.name = "Tank";
        this.description = "Never drop below 20% health";
        this.score = 2000;
    }
}
