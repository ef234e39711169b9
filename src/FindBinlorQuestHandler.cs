/*
 * Runs the Binlor discovery quest across four events. It records where a Binlor altar spawns and
 * shows a hint the first time a wall is removed on that level. When the Binlor item is found, it
 * completes the quest and converts the player's god. Afterwards it replaces the arrival stairs of
 * the next trip into the main dungeon with that god's altar. The god captured in FindBinlorEvent
 * is the one the later stairs altar uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindBinlorQuestHandler : QuestHandlerBase
{
  /// <summary>
  /// God read from the altar on the found item's tile; it stays null until FindBinlorEvent runs.
  /// </summary>
  private GodBase god;
  private bool altarSpawn;
  /// <summary>
  /// Level of the Binlor altar, recorded by AltarSpawnEvent together with x and y; the wall-removal
  /// hint uses it.
  /// </summary>
  private GridLevel grid;
  private bool messageDone;
  private int x;
  private int y;

  public FindBinlorQuestHandler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.typeList.Add(typeof (FindBinlorEvent));
    this.typeList.Add(typeof (DungeonStairsEvent));
    this.typeList.Add(typeof (WallRemoveEvent));
    this.typeList.Add(typeof (AltarSpawnEvent));
  }

  public virtual void ProcessGameEvent(AltarSpawnEvent _event)
  {
    if (_event.god.GetType() != typeof (GodBinlor))
      return;
    this.grid = _event.parentLevel;
    this.x = _event.gridX;
    this.y = _event.gridY;
  }

  public virtual void ProcessGameEvent(WallRemoveEvent _event)
  {
    if (!((UnityEngine.Object) _event.grid == (UnityEngine.Object) this.grid) || this.messageDone)
      return;
    // The bubble sits at the tile centre: a tile coordinate plus 0.5 plus the current grid's world
    // offset, so x 3 on a grid at 10 gives 13.5.
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindBinlor_Detect"), (SpriteBase) null, ImageAlign.left, new Vector2((float) this.x + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) this.y + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    this.messageDone = true;
  }

  public virtual void ProcessGameEvent(FindBinlorEvent _event)
  {
    if (this.parentQuest.Complete)
      return;
    this.parentQuest.Complete = true;
    EventManager.AddEvent((GameEvent) new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindBinlor_Released"), (SpriteBase) null, ImageAlign.left, new Vector2((float) _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    using (List<PickupBase>.Enumerator enumerator = _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY).GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        PickupBase current = enumerator.Current;
        if (current.GetType() == typeof (AltarInteraction))
          this.god = ((AltarInteraction) current).god;
      }
    }
    EventManager.AddEvent((GameEvent) new ConvertGodEvent(this.god.HandlerType, this.god, 0));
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
        // With no stairs at the arrival tile the method returns without setting altarSpawn, so the
        // next main-dungeon trip tries again.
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
