/// <summary>
/// An accolade worth 15 points, flagged Unstoppable, with its name and description looked up
/// through the text manager.
/// </summary>
public class UnstoppableAccolade: AccoladeBase
{
    public UnstoppableAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Unstoppable_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Unstoppable_Desc");
        this.score = 15;
        this.flagEnum = AccoladesEnum.Unstoppable;
    }
}
