/// <summary>
/// Church slot priced at 13 that, after dungeon placement, adds a GodProtectionEffect straight to
/// the player's effects.
/// </summary>
public class Church_Forgiveness : OccupiedSlot
{
    public Church_Forgiveness()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_Forgiveness");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_Forgiveness");
        cost = 13;
    }

    public override int GetSpriteNumber()
    {
        return 3073;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        GameManager.player.Effects.AddEffect(typeof(GodProtectionEffect));
    }
}
