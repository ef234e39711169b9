/// <summary>
/// Church slot priced at 23 that, after dungeon placement, posts a PlayerPietyEvent of 25 for the
/// current player.
/// </summary>
public class Church_FreePiety_OLD : OccupiedSlot
{
    public Church_FreePiety_OLD()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_FreePiety");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_FreePiety");
        cost = 23;
    }

    public override int GetSpriteNumber()
    {
        return 3087;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        EventManager.AddEvent(new PlayerPietyEvent(PlayerObject.GetPlayer(), 25));
    }
}
