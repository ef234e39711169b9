/// <summary>
/// An accolade worth 10 points, flagged Cheeky, with its name and description looked up through the
/// text manager.
/// </summary>
public class CheekyAccolade : AccoladeBase
{
    public CheekyAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Cheeky_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Cheeky_Desc");
        this.score = 10;
        this.flagEnum = AccoladesEnum.Cheeky;
    }
}
