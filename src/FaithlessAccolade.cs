/// <summary>
/// An accolade worth 20 points, flagged Faithless, with its name and description looked up through
/// the text manager.
/// </summary>
public class FaithlessAccolade : AccoladeBase
{
    public FaithlessAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Faithless_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Faithless_Desc");
        this.score = 20;
        this.flagEnum = AccoladesEnum.Faithless;
    }
}
