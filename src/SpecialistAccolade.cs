/// <summary>
/// An accolade worth 15 points, flagged Specialist, with its name and description looked up through
/// the text manager.
/// </summary>
public class SpecialistAccolade : AccoladeBase
{
    public SpecialistAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_Specialist_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_Specialist_Desc");
        this.score = 15;
        this.flagEnum = AccoladesEnum.Specialist;
    }
}
