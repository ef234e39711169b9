/// <summary>
/// A magical, lockerable item with two whole-floor effects. Gaining it queues removal of every wall
/// on the current grid. Using it makes every enemy there cowardly and slowed, then queues the
/// guitar's own removal.
/// </summary>
public class TitanGuitarItem : InventoryItem
{
    public TitanGuitarItem()
        : base(11, 11, TextManager.getTextManager().GetText("InvItemName_TitanGuitar"), "textures/Bang", InventoryItemType.Magical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TitanGuitar");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TitanGuitar");
        SetAllSpriteNumbers(19471);
        hueShift = 0.5f;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        GridLevel floor = GameManager.gridManager.CurrentGrid;
        // This scans each cell with x from 0 to xBlocks-1 and y from 0 to yBlocks-1, so a 10 by 8
        // floor takes 80 checks.
        for (int z = 0; z < floor.xBlocks; z++)
        {
            for (int j = 0; j < floor.yBlocks; j++)
            {
                if (floor.IsWall(z, j))
                {
                    // While a BinlorHandler is registered, walls go through WallRemoveNoPietyEvent
                    // instead of WallRemoveEvent.
                    if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
                    {
                        EventManager.AddEvent(new WallRemoveNoPietyEvent(floor, new GridPos(z, j)));
                    }
                    else
                    {
                        EventManager.AddEvent(new WallRemoveEvent(floor, new GridPos(z, j)));
                    }
                }
            }
        }
        base.AddedToInventory(_player);
    }

    public override void UseItem()
    {
        GridLevel floor = GameManager.gridManager.CurrentGrid;
        for (int z = 0; z < floor.xBlocks; z++)
        {
            for (int j = 0; j < floor.yBlocks; j++)
            {
                if (floor.IsEnemy(z, j))
                {
                    EnemyBase e = floor.GetEnemy(z, j);
                    // An existing SlowedEffect is taken off before it is added again, so the slow
                    // is applied anew rather than on top of one already present.
                    if (e.Effects.CheckEffect(typeof(SlowedEffect)))
                    {
                        e.Effects.RemoveEffect(typeof(SlowedEffect));
                    }
                    e.Effects.AddEffect(typeof(CowardlyEffect));
                    e.Effects.AddEffect(typeof(SlowedEffect));
                    EventManager.AddEvent(new AnimLevelUpEvent(z, j, 0.01f));
                }
            }
        }
        // The guitar is queued for removal only after every enemy is handled, which makes it
        // single-use.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        base.UseItem();
    }
}
