/// <summary>
/// An accolade worth 1500 with fixed English text and no flag set.
/// </summary>
public class ManaBurnAccolade : AccoladeBase
{
    public ManaBurnAccolade()
    {
        this.name = "Feel the Burn";
        this.description = "Get mana burned 10 times";
        this.score = 1500;
    }
}
