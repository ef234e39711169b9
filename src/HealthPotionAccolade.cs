/// <summary>
/// An accolade worth 10 with fixed English text; it sets no flag, so FlagEnum stays at the enum's
/// default value.
/// </summary>
public class HealthPotionAccolade : AccoladeBase
{
    public HealthPotionAccolade()
    {
        this.name = "Feeling Kinda Parched";
        this.description = "Never use a Health Potion";
        this.score = 10;
    }
}
