/*
 * Completes the Earthmother quest when her item is found. It plays the discovery animation and
 * message, reads the god from the altar on the item's tile and converts the player through
 * EarthmotherHandler. After completion, the first stairs trip into the main dungeon swaps the
 * arrival stairs for that god's altar and grants 20 piety.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindEarthmotherQuestHandler : QuestHandlerBase
{
  /// <summary>
  /// God captured from the altar by the find handler and reused for the later altar; it is null
  /// until then.
  /// </summary>
  private GodBase god;
  private bool altarSpawn;

  public FindEarthmotherQuestHandler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.typeList.Add(typeof (FindEarthmotherEvent));
    this.typeList.Add(typeof (DungeonStairsEvent));
  }

  public virtual void ProcessGameEvent(FindEarthmotherEvent _event)
  {
    if (this.parentQuest.Complete)
      return;
    // Set first, so a repeated find event is ignored.
    this.parentQuest.Complete = true;
    EventManager.AddEvent((GameEvent) new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindEarthmother_Released"), (SpriteBase) null, ImageAlign.left, new Vector2((float) _event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    using (List<PickupBase>.Enumerator enumerator = _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY).GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        PickupBase current = enumerator.Current;
        // Exact type match; if several altars share the tile, the last one wins.
        if (current.GetType() == typeof (AltarInteraction))
          this.god = ((AltarInteraction) current).god;
      }
    }
    EventManager.AddEvent((GameEvent) new ConvertGodEvent(typeof (EarthmotherHandler), this.god, 0));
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
        // With no stairs found at the arrival tile the method returns while altarSpawn is still
        // false, so the next trip retries.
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
