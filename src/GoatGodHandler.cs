/*
 * Runs the goat god sign once. The first GoatGodEvent shows a speech bubble, gives the player
 * GoatKillEffect and queues eight LekonGoat spawns, each paired with an illusion-kill animation.
 * After that, every EnemyDeathEvent whose enemy uses the goat druid sprite queues 2 piety for the
 * player. Both methods read the shared triggered flag, so the piety reward starts only once the
 * goats have been summoned.
 */
using UnityEngine;

// summon a bunch of little goats
public class GoatGodHandler : GameEventHandler
{
    /// <summary>
    /// Shared by both handlers: it blocks repeat summons and enables the piety reward.
    /// </summary>
    bool triggered = false;

    public GoatGodHandler()
        : base((int)GameEventPriority.event_priority_high)
    {
        typeList.Add(typeof(GoatGodEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(GoatGodEvent _event)
    {
        if( !triggered )
        {
            triggered = true;
            
            // show a speechbubble
            string text = TextManager.getTextManager().GetText("DungeonSign_GoatGod_JustGoat");
            // The bubble sits at a fixed point (2.5, 3.5) relative to the current grid's
            // transform, with no buttons passed.
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, null, ImageAlign.left, new Vector2( 2.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 3.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.speech );
            EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );

            // The effect is added to the player before the goats are queued.
            GameManager.player.Effects.AddEffect(typeof(GoatKillEffect));
            
            // The eight positions ring the 3x3 block from (1,1) to (3,3) and skip its centre
            // (2,2). The second spawn argument runs from 1 to 8. Each animation delay grows by 0.3
            // from 0.01, so the goats appear one after another over about two seconds.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 1, GameManager.gridManager.CurrentGrid, new GridPos(1,2)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(1,2), 0.01f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 2, GameManager.gridManager.CurrentGrid, new GridPos(1,1)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(1,1), 0.3f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 3, GameManager.gridManager.CurrentGrid, new GridPos(2,1)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(2,1), 0.6f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 4, GameManager.gridManager.CurrentGrid, new GridPos(3,1)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(3,1), 0.9f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 5, GameManager.gridManager.CurrentGrid, new GridPos(3,2)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(3,2), 1.2f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 6, GameManager.gridManager.CurrentGrid, new GridPos(3,3)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(3,3), 1.5f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 7, GameManager.gridManager.CurrentGrid, new GridPos(2,3)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(2,3), 1.8f));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(LekonGoat), 8, GameManager.gridManager.CurrentGrid, new GridPos(1,3)));
            EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(1,3), 2.1f));
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Matches on sprite number rather than enemy type, so any enemy drawn with the goat druid
        // sprite counts, but only after the summon.
        if( triggered && _event.enemy.SpriteNum == (int)SpriteLoader.MonsterSprites.enemy_goat_druid )
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 2));
        }
    }
}
