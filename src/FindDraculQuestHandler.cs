/*
 * Runs the Dracul trial. Finding the Dracul item spawns a DraculGuardian at tile (5,5) and removes
 * both the stairs on the item's tile and the stairs at their destination, which traps the player.
 * Revealing the guardian gives it the player's own portrait and plays dialogue once. Killing it
 * during the trial completes the quest, raises the level up to a cap of 10, cuts maximum health by
 * 10, rebuilds an exit at (5,1), spawns an altar and converts the player to Dracul. Later, the
 * first trip into the main dungeon turns the arrival stairs into another altar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindDraculQuestHandler : QuestHandlerBase
{
  /// <summary>
  /// True from the find event until the guardian dies; it blocks a second trial and makes guardian
  /// deaths outside the trial count for nothing.
  /// </summary>
  private bool trialBegins;
  private bool altarSpawn;
  private GodDracul god = new GodDracul();
  private bool guardian;
  /// <summary>
  /// Stairs taken from the item's tile; its destination and destPos are kept so the exit can be
  /// rebuilt after the guardian dies.
  /// </summary>
  private DungeonStairsInteraction stairs;
  /// <summary>
  /// The stairs found at that destination, removed so the way back is closed as well.
  /// </summary>
  private DungeonStairsInteraction stairs2;

  public FindDraculQuestHandler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.typeList.Add(typeof (FindDraculEvent));
    this.typeList.Add(typeof (RevealEvent));
    this.typeList.Add(typeof (EnemyDeathEvent));
    this.typeList.Add(typeof (DungeonStairsEvent));
    this.typeList.Add(typeof (EnemySpawnEvent));
  }

  public virtual void ProcessGameEvent(FindDraculEvent _event)
  {
    if (this.parentQuest.Complete || this.trialBegins)
      return;
    this.trialBegins = true;
    // Spawned at the player's level on the current grid at the fixed tile (5,5), with no item.
    EventManager.AddEvent((GameEvent) new EnemySpawnEvent(typeof (DraculGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(5, 5), (InventoryItem) null));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindDracul_Trapped01"), (SpriteBase) null, ImageAlign.left, new Vector2((float) _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    using (List<PickupBase>.Enumerator enumerator = GameManager.gridManager.CurrentGrid.GetPickupList(_event.item.gridX, _event.item.gridY).GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        PickupBase current = enumerator.Current;
        // Uses is, so stairs subclasses match too; the last match on the tile is kept.
        if (current is DungeonStairsInteraction)
          this.stairs = (DungeonStairsInteraction) current;
      }
    }
    this.stairs.Kill();
    GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, (PickupBase) this.stairs);
    using (List<PickupBase>.Enumerator enumerator = this.stairs.destination.GetPickupList(this.stairs.destPos.x, this.stairs.destPos.y).GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        PickupBase current = enumerator.Current;
        if (current is DungeonStairsInteraction)
          this.stairs2 = (DungeonStairsInteraction) current;
      }
    }
    this.stairs2.Kill();
    this.stairs.destination.RemovePickup(this.stairs.destPos.x, this.stairs.destPos.y, (PickupBase) this.stairs2);
  }

  public virtual void ProcessGameEvent(RevealEvent _event)
  {
    // Only a DraculGuardian on the revealed tile qualifies, and only the first time.
    if (this.guardian || _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) == null || _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() != typeof (DraculGuardian))
      return;
    string str = "textures/Portraits/";
    // Builds textures/Portraits/ followed by the race portrait name and the class portrait name,
    // so the guardian wears the player's face.
    string id = str + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
    _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).SpritePortrait = id;
    this.guardian = true;
    List<string> _text = new List<string>();
    _text.Add(TextManager.getTextManager().GetText("Quest_FindDracul_Trapped02"));
    _text.Add(TextManager.getTextManager().GetText("Quest_FindDracul_Trapped03"));
    SpeechBubblePanel.CreateNew(_text, (SpriteBase) null, ImageAlign.left, new Vector2((float) _event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
  }

  public virtual void ProcessGameEvent(EnemyDeathEvent _event)
  {
    if (this.parentQuest.Complete || !this.trialBegins || !(_event.enemy.GetType() == typeof (DraculGuardian)))
      return;
    this.parentQuest.Complete = true;
    this.trialBegins = false;
    // Level 9 becomes 10; at 10 or above no level is added.
    if (GameManager.player.Level < 10)
      EventManager.AddEvent((GameEvent) new ChangeLevelNumberEvent(GameManager.player, GameManager.player.Level + 1));
    // Maximum health drops by 10 but not below 1, so 8 becomes 1; current health is then clamped
    // to the new maximum.
    GameManager.player.HealthMax -= 10;
    if (GameManager.player.HealthMax < 1)
      GameManager.player.HealthMax = 1;
    if (GameManager.player.Health > GameManager.player.HealthMax)
      GameManager.player.Health = GameManager.player.HealthMax;
    GameManager.player.SetMiniHealthBar();
    EventManager.AddEvent((GameEvent) new AnimGodDiscoveryEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));
    List<string> _text = new List<string>();
    _text.Add(TextManager.getTextManager().GetText("Quest_FindDracul_Released01"));
    _text.Add(TextManager.getTextManager().GetText("Quest_FindDracul_Released02"));
    SpeechBubblePanel.CreateNew(_text, (SpriteBase) null, ImageAlign.left, new Vector2((float) _event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    // Rebuilds an exit at (5,1) that leads where the removed stairs went; this relies on stairs
    // having been set by the find handler.
    EventManager.AddEvent((GameEvent) new DungeonStairsSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(5, 1), this.stairs.destination, this.stairs.destPos));
    EventManager.AddEvent((GameEvent) new AltarSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), this.god));
    EventManager.AddEvent((GameEvent) new ConvertGodEvent(typeof (DraculHandler), this.god, 0));
  }

  public virtual void ProcessGameEvent(DungeonStairsEvent _event)
  {
    if (this.altarSpawn || !this.parentQuest.Complete || !_event.stairs.destination.IsMainDungeon)
      return;
    using (List<PickupBase>.Enumerator enumerator = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y).GetEnumerator())
    {
      PickupBase current;
      do
      {
        // With no stairs at the arrival tile the method returns without setting altarSpawn, so a
        // later trip retries.
        if (!enumerator.MoveNext())
          return;
        current = enumerator.Current;
      }
      while (current.GetType() != typeof (DungeonStairsInteraction));
      _event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, current);
      current.Kill();
      EventManager.AddEvent((GameEvent) new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, this.god));
      EventManager.AddEvent((GameEvent) new PlayerPietyEvent(GameManager.player, 20));
      this.altarSpawn = true;
    }
  }
}
