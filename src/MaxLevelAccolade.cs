/// <summary>
/// An accolade worth 10 points, flagged MaxLevel, with localized name and description.
/// </summary>
public class MaxLevelAccolade : AccoladeBase
{
    public MaxLevelAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_MaxLevel_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_MaxLevel_Desc");
        this.score = 10;
        this.flagEnum = AccoladesEnum.MaxLevel;
    }
}
