/// <summary>
/// Bazaar slot priced at 33 that supplies only its localized name and description; its
/// pickup-generation override has an empty body.
/// </summary>
public class Bazaar_Apothecary : OccupiedSlot
{
    public Bazaar_Apothecary()
    {
        listText = TextManager.getTextManager().GetText("Bazaar_PrepName_Apothecary");
        toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_Apothecary");
        cost = 33;
    }

    public override int GetSpriteNumber()
    {
        return 17410;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
    }
}
