/// <summary>
/// An accolade worth 20 points, flagged NoConvert, with its name and description looked up through
/// the text manager.
/// </summary>
public class NoConversionAccolade : AccoladeBase
{
    public NoConversionAccolade()
    {
        this.name = TextManager.getTextManager().GetText("Accolade_NoConversion_Name");
        this.description = TextManager.getTextManager().GetText("Accolade_NoConversion_Desc");
        this.score = 20;
        this.flagEnum = AccoladesEnum.NoConvert;
    }
}
