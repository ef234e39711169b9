/// <summary>
/// An accolade worth 20 points, flagged Warmonger, with its name and description looked up through
/// the text manager.
/// </summary>
public class WarmongerAccolade : AccoladeBase
{
    public WarmongerAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Warmonger_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Warmonger_Desc");
        this.score = 20;
        this.flagEnum = AccoladesEnum.Warmonger;
    }
}
