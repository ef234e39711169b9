/// <summary>
/// Bank slot whose tooltip is the localized description with the newCap argument appended as text,
/// so a cap of 500 ends it with 500.
/// </summary>
public class BankSlot_GoldMax : OccupiedSlot
{
    public int newCap;

    public BankSlot_GoldMax(int newCap)
    {
        listText = TextManager.getTextManager().GetText("Bank_PrepName_GoldMax");
        toolTip = TextManager.getTextManager().GetText("Bank_PrepDesc_GoldMax") + newCap;
    }

    public override int GetSpriteNumber()
    {
        return 3072;
    }
}
