/// <summary>
/// Scouting slot priced at 17 that, after placement, partially reveals the cells within distance
/// 5.25 of the builder's player position.
/// </summary>
public class Church_ScoutPlayer : Church_ScoutBase
{
    public Church_ScoutPlayer()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ScoutPlayer");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ScoutPlayer");
        cost = 17;
    }

    public override int GetSpriteNumber()
    {
        return 1025;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        for (int i = _builder.PlayerPos.x - 5; i <= _builder.PlayerPos.x + 5; i++)
        {
            for (int j = _builder.PlayerPos.y - 5; j <= _builder.PlayerPos.y + 5; j++)
            {
                // The 0.25 margin widens the disc: offset (5, 1) at about 5.10 is revealed, but
                // (5, 2) at about 5.39 is not. Cells outside the grid are skipped.
                if (_builder.MyGrid.InBounds(new GridPos(i, j)) && CheckDistance(_builder.PlayerPos.x, _builder.PlayerPos.y, i, j) <= 5.25f)
                {
                    EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, i, j));
                }
            }
        }
    }
}
