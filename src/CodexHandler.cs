/*
 * Keeps the codex entry lists in InfoCarrier up to date. Category add events go through
 * AddToCodex, which builds the key "<category number>|<entry>" and adds it once to CodexEntries
 * and once to CodexEntriesNew. The plain CodexAddEntryEvent adds the raw key and does not mark it
 * as new. Removing a key clears every copy from CodexEntries and drops it from CodexEntriesNew. A
 * god's main event expands into several keys in the gods category, one of them for each boon.
 * CodexSetPageEvent just passes the page change on to the panel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CodexHandler : GameEventHandler {

  public CodexHandler() {
    typeList.Add(typeof(CodexAddEntryEvent));
    typeList.Add(typeof(CodexRemoveEntryEvent));
    typeList.Add(typeof(CodexSetPageEvent));

    typeList.Add(typeof(CodexAddGlyphEntryEvent));
    typeList.Add(typeof(CodexAddItemEntryEvent));
    typeList.Add(typeof(CodexAddBossEntryEvent));
    typeList.Add(typeof(CodexAddClassEntryEvent));
    typeList.Add(typeof(CodexAddRaceEntryEvent));
    typeList.Add(typeof(CodexAddEffectPlayerEntryEvent));
    typeList.Add(typeof(CodexAddEffectEnemyEntryEvent));
    typeList.Add(typeof(CodexAddLoreEntryEvent));
    typeList.Add(typeof(CodexAddGodMainEntryEvent));
    typeList.Add(typeof(CodexAddGodLikeEntryEvent));
    typeList.Add(typeof(CodexAddGodPunishEntryEvent));
  }

  public virtual void ProcessGameEvent(CodexAddEntryEvent _event) {
    // The raw key is stored without a category prefix, and the Contains check keeps duplicates
    // out.
    if (!InfoCarrier.GetInfoCarrier().CodexEntries.Contains(_event.codexEntryKey)) {
      InfoCarrier.GetInfoCarrier().CodexEntries.Add(_event.codexEntryKey);
    }
  }

  public virtual void ProcessGameEvent(CodexRemoveEntryEvent _event) {
    // Loops until no copy is left, so duplicate keys are cleared as well.
    while (InfoCarrier.GetInfoCarrier().CodexEntries.Contains(_event.codexEntryKey)) {
      InfoCarrier.GetInfoCarrier().CodexEntries.Remove(_event.codexEntryKey);
    }
    // A removed entry is no longer new either, or the codex would look it up in a category it left.
    InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexSetPageEvent _event) {
    _event.codexPanel.SetPage(_event.category, _event.pageNum);
  }
  
  public virtual void ProcessGameEvent(CodexAddGlyphEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.glyphs, _event.codexEntryKey);
  }
  
  public virtual void ProcessGameEvent(CodexAddItemEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.items, _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddBossEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.bosses, _event.codexEntryKey);
  }
  
  public virtual void ProcessGameEvent(CodexAddClassEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.classes, _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddRaceEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.races, _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddEffectPlayerEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.effects_player, _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddEffectEnemyEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.effects_enemy, _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddLoreEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.lore, _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddGodMainEntryEvent _event) {
    // For a god whose string is G, the keys below are "main|G", "good_main|G" and "bad_main|G",
    // and each one gets the gods category number in front inside AddToCodex.
    string godString = _event.god.ToString();
    AddToCodex(CodexCategoryEnum.gods, "main|" + godString);
    AddToCodex(CodexCategoryEnum.gods, "good_main|" + godString);
    AddToCodex(CodexCategoryEnum.gods, "bad_main|" + godString);

    int boonNum = 0;
    // The god is built only to count its boons. Boons are numbered from 0, so a god with two boons
    // adds "boons|G|0" and "boons|G|1".
    GodBase godBase = (GodBase) InstanceBuilder.Build(_event.god);
    foreach (BoonInfo boonInfo in godBase.Boons) {
      AddToCodex(CodexCategoryEnum.gods, "boons|" + godString + "|" + boonNum);
      boonNum++;
    }
  }

  public virtual void ProcessGameEvent(CodexAddGodLikeEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.gods, "info|" + _event.codexEntryKey);
  }

  public virtual void ProcessGameEvent(CodexAddGodPunishEntryEvent _event) {
    AddToCodex(CodexCategoryEnum.gods, "punish|" + _event.codexEntryKey);
  }

  private void AddToCodex(CodexCategoryEnum _category, string _entry) {
    // Casting to int puts the category's number in the key, not its name. If the category's value
    // were 2, entry "x" would become "2|x".
    string newEntry = ((int) _category) + "|" + _entry;
    // The key is flagged as new only the first time it is added, so adding it again does not flag
    // it again.
    if (!InfoCarrier.GetInfoCarrier().CodexEntries.Contains(newEntry)) {
      InfoCarrier.GetInfoCarrier().CodexEntries.Add(newEntry);
      InfoCarrier.GetInfoCarrier().CodexEntriesNew.Add(newEntry);
    }
  }
}
