/// <summary>
/// Scouting slot priced at 15 that, after placement, scans the whole grid for enemies and partially
/// reveals a radius-4 disc around each one whose type derives from EnemyBoss.
/// </summary>
public class Church_ScoutBoss_OLD : Church_ScoutBase
{
    public Church_ScoutBoss_OLD()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ScoutBoss");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ScoutBoss");
        cost = 15;
    }

    public override int GetSpriteNumber()
    {
        return 5124;
    }

    public override void PostPlacementEffect(DungeonBuilderBase _builder)
    {
        for (int i = 0; i < _builder.MyGrid.xBlocks; i++)
        {
            for (int j = 0; j < _builder.MyGrid.yBlocks; j++)
            {
                EnemyBase enemy = _builder.MyGrid.GetEnemy(i, j);

                if (enemy == null)
                {
                    continue;
                }

                // IsSubclassOf is false for EnemyBoss itself, so only types derived from it count.
                if (!enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
                {
                    continue;
                }

                // The 9x9 box bounds the disc, and the distance test trims it: offset (4, 0) is
                // revealed, while (3, 3) at about 4.24 is not. Cells outside the grid are skipped.
                for (int x = i - 4; x <= i + 4; x++)
                {
                    for (int y = j - 4; y <= j + 4; y++)
                    {
                        if (_builder.MyGrid.InBounds(new GridPos(x, y)) && CheckDistance(i, j, x, y) <= 4f)
                        {
                            EventManager.AddEvent(new PartiallyRevealEvent(_builder.MyGrid, x, y));
                        }
                    }
                }
            }
        }
    }
}
