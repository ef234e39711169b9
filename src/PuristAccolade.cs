/// <summary>
/// An accolade worth 50 points, flagged Purist, with localized name and description.
/// </summary>
public class PuristAccolade : AccoladeBase
{
    public PuristAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Purist_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Purist_Desc");
        this.score = 50;
        this.flagEnum = AccoladesEnum.Purist;
    }
}
