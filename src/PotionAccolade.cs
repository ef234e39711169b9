/// <summary>
/// An accolade worth 20 points, flagged Potion, whose text keys are the Parched ones.
/// </summary>
public class PotionAccolade : AccoladeBase
{
    public PotionAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Parched_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Parched_Desc");
        this.score = 20;
        this.flagEnum = AccoladesEnum.Potion;
    }
}
