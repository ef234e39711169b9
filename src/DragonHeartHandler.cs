/// <summary>
/// Links a dragon-heart item to a spawned enemy. Adding a DragonHeartItem queues a DragonHeartEnemy
/// spawn at cell (2, 2) and a speech bubble. The spawn event lets this handler remember that enemy,
/// and its death or petrification forgets it. Converting a DragonHeartItem while the enemy is
/// remembered deals it 999 damage.
/// </summary>
public class DragonHeartHandler : GameEventHandler
{
    /// <summary>
    /// Null until a DragonHeartEnemy spawn is handled, and null again after that enemy dies or is
    /// petrified.
    /// </summary>
    private EnemyBase enemy = null;

    public DragonHeartHandler() : base(10)
    {
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
    }

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        if (_event.item.GetType() == typeof(DragonHeartItem))
        {
            // The spawn is queued, so enemy stays null until the EnemySpawnEvent overload below
            // runs.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonHeartEnemy), 9, GameManager.gridManager.CurrentGrid, new GridPos(2, 2), null));

            //dialogue
            System.Collections.Generic.List<ButtonBase> buttonList = new System.Collections.Generic.List<ButtonBase>();
            string text = string.Empty;
            text = TextManager.getTextManager().GetText("DungeonSign_DragonHeart_Draco");
            string spriteFile = "textures/Portraits/Monster/HalfDragon";
            SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreateSprite(spriteFile, new UnityEngine.Vector4(0, 0, 128, 128), 2, 2);
            // 2.5 is cell 2 plus half a cell, so a grid at (x, y) puts the tail at (x + 2.5, y +
            // 2.5), the centre of the spawn cell.
            UnityEngine.Vector2 bubbleAnchor = new UnityEngine.Vector2(2.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 2.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            //button
            TextButton confirmButton = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("DungeonSign_DragonHeart_Refuse"));
            // This one button carries ExplodingSignConfirmEvent on release.
            confirmButton.AddEvent(MouseEventType.mouseRelease, typeof(ExplodingSignConfirmEvent), new object[0]);
            buttonList.Add(confirmButton);

            SpeechBubblePanel tooltipPanel = SpeechBubblePanel.CreateNew(text, buttonList, spriteBase, ImageAlign.left, bubbleAnchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tooltipPanel));
        }
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if (_event.enemyType == typeof(DragonHeartEnemy))
        {
            // Any DragonHeartEnemy spawn, whether queued here or not, replaces the stored enemy
            // with the one found at the spawn coordinates.
            enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() == typeof(DragonHeartEnemy))
        {
            enemy = null;
        }
    }

    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        if (_event.enemy.GetType() == typeof(DragonHeartEnemy))
        {
            enemy = null;
        }
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // Without a remembered enemy, converting the item does nothing here.
        if (_event.item.GetType() == typeof(DragonHeartItem) && enemy != null)
        {
            enemy.TakeDamage(999);
        }
    }
}
