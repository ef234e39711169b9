/*
 * Runs the Naga City arena. A speaking actor offers travel to the arena level, then four waves
 * play out, and each death of a boss-flagged enemy advances a counter that queues the next wave.
 * bossGrid is learned from the quest trigger that carries ArenaStartEvent01, and the spawn, stairs
 * and travel handlers compare against it. Waves 1 to 3 each draft three bosses from a shrinking
 * list and add four random regular enemies; wave 4 spawns NagaPrinceBoss02, which turns cowardly
 * once below half health. Altars in the arena sell a god for 20 gold.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class NagaCityHandler : GameEventHandler
{
    /// <summary>
    /// Level that hosts the arena; it stays null until a QuestTriggerSpawnEvent for
    /// ArenaStartEvent01 arrives, which is why the spawn handler checks for null before comparing.
    /// </summary>
    GridLevel bossGrid;
    /// <summary>
    /// Boss types still available to DraftBoss. Each draft removes one, so no boss type repeats,
    /// and the nine entries are exactly enough for three waves of three drafts.
    /// </summary>
    List<Type> bossList;
    /// <summary>
    /// Counts deaths of enemies flagged IsBoss; reaching 3, 6 and 9 queues waves 2, 3 and 4.
    /// </summary>
    int killCount;
    /// <summary>
    /// Keeps BossReact's reaction to a single time.
    /// </summary>
    bool bossHit;
    /// <summary>
    /// Set once the first NagaPrinceBoss02 spawn has been removed, so later prince spawns, such as
    /// the wave 4 prince, stay.
    /// </summary>
    bool bossRemoved;
    /// <summary>
    /// Once the player has travelled, the speaking actor stops offering the trip and only speaks.
    /// </summary>
    bool hasSpoken;

    /// <summary>
    /// Adds to typeList each event type taken by one of the ProcessGameEvent overloads below, then
    /// fills the boss draft pool.
    /// </summary>
    public NagaCityHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonStairsSpawnEvent));
        typeList.Add(typeof(NagaCitySpeakEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(NagaCityTravelEvent));
        typeList.Add(typeof(ArenaGodEvent));
        typeList.Add(typeof(ArenaGodSpawnEvent));

        typeList.Add(typeof(ArenaStartEvent01));
        typeList.Add(typeof(ArenaStartEvent02));
        typeList.Add(typeof(ArenaStartEvent03));
        typeList.Add(typeof(ArenaStartEvent04));


        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));

        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(QuestTriggerSpawnEvent));

        typeList.Add(typeof(RevealEvent));

        bossList = new List<Type>();
        bossList.Add(typeof(MeatManBoss));
        bossList.Add(typeof(SerpentBoss));
        bossList.Add(typeof(GooBlobBoss));
        bossList.Add(typeof(GolemBoss));
        bossList.Add(typeof(ZombieBoss));
        bossList.Add(typeof(WraithBoss));
        bossList.Add(typeof(GoblinBoss));
        bossList.Add(typeof(WarlockBoss));
        bossList.Add(typeof(BanditBoss));


    }

    /// <summary>
    /// Called for the prince on every hit or knockback. The first time its Health is under half of
    /// HealthMax, it gains CowardlyEffect, loses its mana-burn and poison strike effects and
    /// speaks. For example, with HealthMax 200 the reaction fires at Health 99 but not at 100.
    /// </summary>
    public virtual void BossReact(EnemyBase _boss)
    {
        if (!bossHit && _boss.Health < _boss.HealthMax / 2)
        {
            _boss.Effects.AddEffect(typeof(CowardlyEffect));
            _boss.Effects.RemoveEffect(typeof(ManaBurnStrikeEffect));
            _boss.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
            string emote = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Part07");
            // Tile centre in world space: grid position plus half a tile plus the current grid's
            // transform offset. For example, tile (4,3) on a grid at (10,0) gives (14.5,3.5). The
            // same formula places every bubble in these handlers.
            Vector2 pos = new Vector2(_boss.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel.CreateNew(emote, _boss.GetPortrait(2, 2), ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            bossHit = true;
        }
    }
    /// <summary>
    /// Knockback and both damage kinds pass only NagaPrinceBoss02 to BossReact; the exact type test
    /// also excludes subclasses.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            BossReact(_event.enemy);
        }
    }
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            BossReact(_event.enemy);
        }
    }
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            BossReact(_event.enemy);
        }
    }
    /// <summary>
    /// Picks a random remaining boss type (integer Random.Range excludes its upper bound), queues a
    /// level 10 spawn of it on the current grid at (x, y), then drops it from the pool.
    /// </summary>
    public virtual void DraftBoss(int x, int y)
    {
        int index = UnityEngine.Random.Range(0, bossList.Count);

        EventManager.AddEvent(new EnemySpawnEvent(bossList[index], 10, GameManager.gridManager.CurrentGrid, new GridPos(x, y), null));
        bossList.RemoveAt(index);
    }
    /// <summary>
    /// Builds a fresh pool on every call, so unlike DraftBoss the same type can come up more than
    /// once.
    /// </summary>
    private Type PickEnemy()
    {
        List<Type> enemyPool = new List<Type>();
        enemyPool.Add(typeof(Zombie));
        enemyPool.Add(typeof(Warlock));
        enemyPool.Add(typeof(Serpent));
        enemyPool.Add(typeof(MeatMan));
        enemyPool.Add(typeof(Bandit));
        enemyPool.Add(typeof(Wraith));
        enemyPool.Add(typeof(Goblin));
        enemyPool.Add(typeof(DragonSpawn));
        enemyPool.Add(typeof(Gorgon));
        return enemyPool[UnityEngine.Random.Range(0, enemyPool.Count)];
    }
    /// <summary>
    /// Altar dialog. The No button carries no event. Yes queues ArenaGodSpawnEvent for this altar
    /// item and is offered only when the player holds at least 20 gold, the price the spawn handler
    /// charges.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaGodEvent _event)
    {
        List<ButtonBase> buttons = new List<ButtonBase>();
        string stringToUse = string.Empty;
        stringToUse = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_AltarRead");
        SpriteBase altarSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16402, 1f, 1f);
        Vector2 altarPos = new Vector2(_event.item.gridX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        TextButton noButton = TextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("No"));
        buttons.Add(noButton);

        if (GameManager.player.Gold >= 20)
        {
            TextButton yesButton = TextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("Yes"));
            yesButton.AddEvent(MouseEventType.mouseRelease, typeof(ArenaGodSpawnEvent), new object[] { _event.item });
            buttons.Add(yesButton);
        }
        SpeechBubblePanel sbp = SpeechBubblePanel.CreateNew(stringToUse, buttons, altarSprite, ImageAlign.left, altarPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(sbp));
    }
    public virtual void ProcessGameEvent(ArenaGodSpawnEvent _event)
    {
        // Charges the 20 gold checked in the dialog and removes the altar pickup before a god
        // altar is placed on the same tile.
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 20));
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
        GodBase godToSpawn = null;
        // The god depends only on the altar's tile: column 3 or 5, rows 9 to 12, eight tiles in
        // all. For example, (5,11) gives GodEarthmother. On any other tile godToSpawn stays null
        // and is passed on as null.
        if (_event.item.gridX == 3 && _event.item.gridY == 12)
        {
            godToSpawn = new GodGlowingGuardian();
        }
        if (_event.item.gridX == 5 && _event.item.gridY == 12)
        {
            godToSpawn = new GodDracul();
        }
        if (_event.item.gridX == 3 && _event.item.gridY == 11)
        {
            godToSpawn = new GodTikkiTooki();
        }
        if (_event.item.gridX == 5 && _event.item.gridY == 11)
        {
            godToSpawn = new GodEarthmother();
        }
        if (_event.item.gridX == 3 && _event.item.gridY == 10)
        {
            godToSpawn = new GodTaurog();
        }
        if (_event.item.gridX == 5 && _event.item.gridY == 10)
        {
            godToSpawn = new GodBinlor();
        }
        if (_event.item.gridX == 3 && _event.item.gridY == 9)
        {
            godToSpawn = new GodMysteraAnnur();
        }
        if (_event.item.gridX == 5 && _event.item.gridY == 9)
        {
            godToSpawn = new GodJehoraJeheyu();
        }
        EventManager.AddEvent(new AltarSpawnEvent(_event.item.ParentLevel, new GridPos(_event.item.gridX, _event.item.gridY), godToSpawn));
        // Queues a move onto the altar tile.
        EventManager.AddEvent(new MoveEvent(_event.item.gridX, _event.item.gridY));

    }
    /// <summary>
    /// First wave: removes the trigger pickup, announces the arena at the player and drafts three
    /// bosses along row 6.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaStartEvent01 _event)
    {
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
        string stringToUse = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Part01");
        Vector2 worldCoords = new Vector2(GameManager.player.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(stringToUse, null, ImageAlign.left, worldCoords, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        DraftBoss(3, 6);
        DraftBoss(4, 6);
        DraftBoss(5, 6);

        // One random enemy goes in each corner, (1,6), (7,6), (7,2) and (1,2), at levels 1, 3, 5
        // and 7. All of these are below 10, so on the arena level the spawn handler gives them
        // BloodlessEffect.
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 1, GameManager.gridManager.CurrentGrid, new GridPos(1, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 3, GameManager.gridManager.CurrentGrid, new GridPos(7, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 5, GameManager.gridManager.CurrentGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 7, GameManager.gridManager.CurrentGrid, new GridPos(1, 2), null));
    }
    /// <summary>
    /// Waves 2 and 3 move the player back to (4,14), re-conceal the arena and draft along row 5,
    /// then row 4, with the same four corner enemies.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaStartEvent02 _event)
    {
        EventManager.AddEvent(new MoveEvent(4, 14));
        // Scans tiles 1 to 7 on both axes and passes every tile at RevealLevel 2 to
        // PartiallyConcealGrid.
        for (int i = 1; i < 8; ++i)
        {
            for (int j = 1; j < 8; ++j)
            {
                if (GameManager.gridManager.CurrentGrid.terrain[i, j].RevealLevel == 2)
                {
                    GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
                }
            }
        }

        DraftBoss(3, 5);
        DraftBoss(4, 5);
        DraftBoss(5, 5);
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 1, GameManager.gridManager.CurrentGrid, new GridPos(1, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 3, GameManager.gridManager.CurrentGrid, new GridPos(7, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 5, GameManager.gridManager.CurrentGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 7, GameManager.gridManager.CurrentGrid, new GridPos(1, 2), null));
    }
    public virtual void ProcessGameEvent(ArenaStartEvent03 _event)
    {
        EventManager.AddEvent(new MoveEvent(4, 14));
        for (int i = 1; i < 8; ++i)
        {
            for (int j = 1; j < 8; ++j)
            {
                if (GameManager.gridManager.CurrentGrid.terrain[i, j].RevealLevel == 2)
                {
                    GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
                }
            }
        }
        DraftBoss(3, 4);
        DraftBoss(4, 4);
        DraftBoss(5, 4);
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 1, GameManager.gridManager.CurrentGrid, new GridPos(1, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 3, GameManager.gridManager.CurrentGrid, new GridPos(7, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 5, GameManager.gridManager.CurrentGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), 7, GameManager.gridManager.CurrentGrid, new GridPos(1, 2), null));
    }
    /// <summary>
    /// Final wave: the same reset, then only the prince at (4,3), level 10, with no drafted bosses
    /// or corner enemies.
    /// </summary>
    public virtual void ProcessGameEvent(ArenaStartEvent04 _event)
    {
        EventManager.AddEvent(new MoveEvent(4, 14));
        for (int i = 1; i < 8; ++i)
        {
            for (int j = 1; j < 8; ++j)
            {
                if (GameManager.gridManager.CurrentGrid.terrain[i, j].RevealLevel == 2)
                {
                    GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
                }
            }
        }
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaPrinceBoss02), 10, GameManager.gridManager.CurrentGrid, new GridPos(4, 3), null));
    }
    /// <summary>
    /// Sets HasSpoken on any revealed EnemyBoss except the prince, whose flag is left as it is.
    /// </summary>
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
        {
            EnemyBoss boss = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) as EnemyBoss;
            if (boss != null && boss.GetType() != typeof(NagaPrinceBoss02))
            {
                boss.HasSpoken = true;
            }
        }
    }

    /// <summary>
    /// When stairs leading to the arena are created, spawns a level 10 NagaInfiltratorPacifist on
    /// the stairs' tile in the level the stairs stand on.
    /// </summary>
    public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {
        if (_event.destinationGrid == bossGrid)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaInfiltratorPacifist), 10, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), null));
        }
    }
    /// <summary>
    /// Target of the Yes button: flags hasSpoken, makes the arena current, moves the player to
    /// (4,14) and removes the stairs pickup on that tile. If several stairs share the tile, only
    /// the last one found is removed.
    /// </summary>
    public virtual void ProcessGameEvent(NagaCityTravelEvent _event)
    {
        hasSpoken = true;
        GameManager.gridManager.SetCurrentGrid(bossGrid);
        EventManager.AddEvent(new MoveEvent(4, 14));


        DungeonStairsInteraction stairs = null;
        foreach (PickupBase pb in GameManager.gridManager.CurrentGrid.GetPickupList(4, 14))
        {
            if (pb is DungeonStairsInteraction)
            {
                stairs = (DungeonStairsInteraction)pb;
            }
        }

        if (stairs != null)
        {
            stairs.Kill();
            GameManager.gridManager.CurrentGrid.RemovePickup(4, 14, stairs);
        }

    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Three bosses fall per drafting wave, so counts 3, 6 and 9 queue the next waves. They go
        // to the end of the queue so that events this death has already queued run first.
        if (_event.enemy.IsBoss)
        {
            killCount += 1;
            if (killCount == 3)
            {
                EventManager.AddEventAtEndOfQueue(new ArenaStartEvent02());
            }
            if (killCount == 6)
            {
                EventManager.AddEventAtEndOfQueue(new ArenaStartEvent03());
            }
            if (killCount == 9)
            {
                EventManager.AddEventAtEndOfQueue(new ArenaStartEvent04());
            }
        }
        // The prince's death shows the closing line at its tile; this check runs whether or not
        // the prince counted as a boss above.
        if (_event.enemy.GetType() == typeof(NagaPrinceBoss02))
        {
            string stringToUse = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena_Part08");
            Vector2 worldCoords = new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel.CreateNew(stringToUse, null, ImageAlign.left, worldCoords, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // The first prince spawn seen is quietly removed right after it spawns; only later ones
        // remain.
        if (_event.enemyType == typeof(NagaPrinceBoss02))
        {
            if (!bossRemoved)
            {
                bossRemoved = true;
                EnemyBase eb = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
                EventManager.AddEvent(new EnemyQuietRemoveEvent(eb));
            }
        }
        else if (_event.enemyType.IsSubclassOf(typeof(EnemyBoss)))
        {

            ((EnemySpawnHandler)EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).bossList.Add(_event.enemyType);
        }
        // On the arena level, any spawned enemy below level 10 gets BloodlessEffect; drafted
        // bosses and the prince spawn at level 10 and are left out.
        if (bossGrid != null && GameManager.gridManager.CurrentGrid == bossGrid)
        {
            EnemyBase eb = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
            if (eb != null && eb.Level < 10)
            {
                eb.Effects.AddEffect(typeof(BloodlessEffect));
            }
        }
    }
    public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event)
    {
        // Records the level that holds the first-wave trigger as the arena.
        if (_event.questEventType == typeof(ArenaStartEvent01))
        {
            bossGrid = _event.parentLevel;
        }
    }
    /// <summary>
    /// Before travelling, offers Yes, which queues NagaCityTravelEvent with the actor, or No. After
    /// travelling, the actor speaks a fixed line placed at tile (3,14) of the current grid.
    /// </summary>
    public virtual void ProcessGameEvent(NagaCitySpeakEvent _event)
    {
        if (hasSpoken)
        {
            string stringToUse = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityArena");
            Vector2 worldCoords = new Vector2(3.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 14.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel.CreateNew(stringToUse, _event.actor.GetPortrait(2, 2), ImageAlign.left, worldCoords, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
        else
        {

            List<ButtonBase> buttons = new List<ButtonBase>();
            TextButton noButton = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_No"));
            buttons.Add(noButton);

            TextButton yesButton = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_Yes"));

            yesButton.AddEvent(MouseEventType.mouseRelease, typeof(NagaCityTravelEvent), new object[] { _event.actor });
            buttons.Add(yesButton);
            string stringToUse = TextManager.getTextManager().GetText("SubDungeonSign_NagaCityStairs");
            Vector2 worldCoords = new Vector2(_event.actor.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel.CreateNew(stringToUse, buttons, _event.actor.GetPortrait(2, 2), ImageAlign.left, worldCoords, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
    }
}
