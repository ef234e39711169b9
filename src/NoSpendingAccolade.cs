/// <summary>
/// An accolade worth 10 points, flagged NoSpending, with its name and description looked up through
/// the text manager.
/// </summary>
public class NoSpendingAccolade : AccoladeBase
{
    public NoSpendingAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_NoSpending_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_NoSpending_Desc");
        this.score = 10;
        this.flagEnum = AccoladesEnum.NoSpending;
    }
}
