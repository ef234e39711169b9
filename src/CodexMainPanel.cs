/*
 * Builds the codex, a two-page book panel. Entry keys from the info carrier are sorted into
 * categories, and each refresh lays out one spread of entry panels for the current category and
 * offset. Keys have the form "category|..." with a numeric category, and a category with no keys
 * is treated as locked and skipped. GetCodexPanel both builds an entry's panel and records its
 * height and sort name in the shared static entryData, which the page layout and CodexComparer
 * both read. CreateNew must run PopulatePanel, which calls SetupMappings, before RefreshPanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexMainPanel : InfoPanelBase
{
	//this stores all of the entries' information, including entry height, so that we know how to arrange pages
	protected static Dictionary<string, CodexEntryStruct> entryData;
	/// <summary>
	/// Exposed statically so CodexComparer can look up entry names while sorting; SetupMappings
	/// replaces the whole dictionary each time it runs.
	/// </summary>
	public static Dictionary<string, CodexEntryStruct> EntryData { get { return CodexMainPanel.entryData; } }

	/// <summary>
	/// Shared effect manager passed in when effect instances are built for the codex; SetupMappings
	/// creates it with Affects.None.
	/// </summary>
	protected static EffectManager effectManager;

	/// <summary>
	/// For each god type, the text keys handed to that god's likes and dislikes pages; filled in
	/// SetupMappings.
	/// </summary>
	protected static Dictionary<Type, List<string>> godGoodStrings;
	protected static Dictionary<Type, List<string>> godBadStrings;
	
	/// <summary>
	/// The two 9-wide pages of the open spread; RefreshPanel destroys and rebuilds both, together
	/// with the entry panels parented to them.
	/// </summary>
	protected DDGameObject leftPage;
	protected DDGameObject rightPage;
	
	protected TextButton pageMinus;
	protected TextButton pagePlus;
	
	protected TextButton closeButton;
	
	//this stores all of the different codex category buttons, keyed by the category
	protected Dictionary<CodexCategoryEnum, TextButton> categoryButtons;
	protected Dictionary<CodexCategoryEnum, string> categoryButtonsNames;
	
	/// <summary>
	/// Fixed category order, used for the column of category buttons and for wrapping in
	/// GetNextCategory.
	/// </summary>
	protected List<CodexCategoryEnum> categoryOrder;
	
	//this stores all of the list of entries that each category has
	protected Dictionary<CodexCategoryEnum, List<string>> entryLists;
	/// <summary>
	/// Category and index of the requested entry; RefreshPanel shows the spread that contains that
	/// entry, which may start earlier.
	/// </summary>
	public CodexCategoryEnum currentCategory;
	public int currentOffset;
	
	public CodexMainPanel () {}
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	/// <summary>
	/// currentCategory and currentOffset are set before PopulatePanel and RefreshPanel because the
	/// refresh lays out pages from them; the popup registration is queued only once the panel is
	/// complete.
	/// </summary>
	public static CodexMainPanel CreateNew()
	{
		GameObject go = new GameObject();
		CodexMainPanel cmp = (CodexMainPanel)go.AddComponent(typeof(CodexMainPanel));
		cmp.currentCategory = CodexCategoryEnum.contents;
		cmp.currentOffset = 0;
		cmp.PopulatePanel();
		cmp.RefreshPanel();
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(cmp));
		
		return cmp;
	}
	
	protected override void PopulatePanel()
	{
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(22, 18);
		SetBackground(background);
		// Centres the panel on x = 12 (13 minus one) and y = 10, at z = -1 so it draws in front.
		transform.position = new Vector3(13 - Width/2 - 1, 10 - Height/2, -1);
		
		//menu nav
		pageMinus = TextButton.CreateNew(1, 1, "<");
		AddChild(pageMinus);
		pageMinus.transform.localPosition = new Vector3(0, 0, -0.2f);
		
		pagePlus = TextButton.CreateNew(1, 1, ">");
		AddChild(pagePlus);
		pagePlus.transform.localPosition = new Vector3(Width - pagePlus.Width, 0, -0.2f);
		
		closeButton = TextButton.CreateNew(3, 1, "close");
		AddChild(closeButton);
		closeButton.transform.localPosition = new Vector3(Width - closeButton.Width, -1, -0.2f);
		closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
		
		// The names dictionary must exist before SetupMappings, which fills it.
		categoryButtonsNames = new Dictionary<CodexCategoryEnum, string>();
		categoryButtons = new Dictionary<CodexCategoryEnum, TextButton>();
		
		//populate the mappings
		SetupMappings();
		
		/*
		categories
		*/
		
		
		Font font = textManager.GetFont("fonts/" + "Arial 24");
		string text = string.Empty;
		float colNum = 1;
		float rowNum = 0;
		// Category buttons form vertical tabs past the right edge: each is rotated a quarter turn
		// and stacked along the height, and a button longer than the room left (Height minus
		// rowNum) starts a new column at row 0. For example, with a height of 18, rowNum at 14 and
		// a 5-wide button, 5 > 4, so the button moves to the next column.
		foreach(CodexCategoryEnum c in categoryOrder) {
			text = categoryButtonsNames[c];
			// Button width is the text width plus 2 units of padding.
			TextButton newButton = TextButton.CreateNew(textManager.StringWidth(text, font) + 2, 1, text);
			AddChild(newButton);
			if(newButton.Width > Height - rowNum) {
				rowNum = 0;
				colNum++;
			}
			
			// Minus a quarter turn in radians; RefreshPanel undoes this rotation around each text
			// change and then reapplies it.
			newButton.transform.RotateAroundLocal(Vector3.back, -1.57079633f);
			newButton.transform.localPosition = new Vector3(Width + colNum, rowNum, -0.1f);
			rowNum += newButton.Width;
			
			categoryButtons.Add(c, newButton);
		}
	}
	
	/// <summary>
	/// The offset does not need to be the start of a spread; RefreshPanel finds the spread that
	/// holds it.
	/// </summary>
	public void SetPage(CodexCategoryEnum _category, int _pageNum)
	{
		currentCategory = _category;
		currentOffset = _pageNum;
		RefreshPanel();
	}

	/// <summary>
	/// The arrow keys fire the same release event as a click, so they follow whatever target
	/// RefreshPanel last bound to the page buttons.
	/// </summary>
	public void Update()
	{
		if(Input.GetKeyUp(KeyCode.LeftArrow)) {
			pageMinus.FireEvent(MouseEventType.mouseRelease);
		}
		if(Input.GetKeyUp(KeyCode.RightArrow)) {
			pagePlus.FireEvent(MouseEventType.mouseRelease);
		}
	}
	
	public override void RefreshPanel()
	{
		//pages
		base.RefreshPanel();
		
		if(leftPage != null) {
			leftPage.Destroy();
		}
		leftPage = DDGameObject.CreateNew(9, 16);
		AddChild(leftPage);
		leftPage.transform.localPosition = new Vector3(1, 1, -0.1f);
		
		if(rightPage != null) {
			rightPage.Destroy();
		}
		rightPage = DDGameObject.CreateNew(9, 16);
		AddChild(rightPage);
		rightPage.transform.localPosition = new Vector3(Width - rightPage.Width - 1, 1, -0.1f);
		
		float pageHeight = leftPage.Height;
		float heightSoFar = 0f;
		// colNum here counts the pages in a spread, rowNum is the page within the spread,
		// breakFlag is the first entry index of the spread being walked, and previous is the first
		// entry index of the spread before it.
		int colNum = 2;
		int rowNum = 0;
		//four entries that track the currently visible page's "previous", current start, current end, and "next" start position
		//helpful for locked categories' entries where any entries in it won't be known yet
		int previous = -1;
		int currentEnd = 1000;	//should be huge to signify out of range, it'll be reassigned
		int nextStart = 0;
		int tpt = 0;
		int breakFlag = 0;
		bool writtenToPage = false;
		
		//if the current category is locked, go to an unlocked one
		while(!entryLists.ContainsKey(currentCategory)) {
			// A category counts as unlocked only if it has a key in entryLists; each step moves
			// forward in categoryOrder.
			currentCategory = GetNextCategory(currentCategory, 1);
			currentOffset = 0;
		}
		
		//remove any unknown entries (that have been marked as such) from being displayed
		CodexBasePanel cbp;
		bool somethingWasRemoved = false;
		
		// Keys without entryData are measured by building their panel once: GetCodexPanel records
		// the height and name, and the panel is then thrown away. Keys that return no panel
		// (hidden entries, the god info entry) are collected and dropped after the loop, because
		// the list cannot change while it is being enumerated.
		List<string> toRemove = new List<string>();
		foreach(string key in entryLists[currentCategory]) {
			if(!entryData.ContainsKey(key)) {
				cbp = GetCodexPanel(key);
				if(cbp != null) {
					cbp.Destroy();
					somethingWasRemoved = true;
				} else {
					toRemove.Add(key);
				}
			}
		}
		foreach(string key in toRemove) {
			entryLists[currentCategory].Remove(key);
		}
		
		//if something is removed, sort it back to preserve newly-correct ordering
		if(somethingWasRemoved) {
			// Newly measured keys now have names, so the list is sorted again by name; every key
			// left in the list has entryData, which CodexComparer needs.
			CodexComparer comp = new CodexComparer();
			if(entryLists.ContainsKey(currentCategory)) {
				entryLists[currentCategory].Sort(comp);
			}
		}
		
		// The walk packs entries into spreads from the start of the category. Until the entry at
		// currentOffset has been counted it only adds up heights; then tpt rewinds to breakFlag
		// and the same spread is walked again, this time placing panels. Example with page height
		// 16, entries of height 10 and currentOffset 3: entries 0 and 1 fill the first spread
		// (previous 0, breakFlag 2), the rewind draws entry 2 on the left and 3 on the right, and
		// entry 4 overflows, so currentEnd is 4.
		while(tpt < entryLists[currentCategory].Count) {
			// An entry goes on the current page only if it fits strictly under the page height
			// or the page is still empty; otherwise rowNum moves on to the next page, so an entry
			// taller than a page takes a page to itself.
			if(heightSoFar == 0 || heightSoFar + entryData[entryLists[currentCategory][tpt]].height < pageHeight) {
				//if we've started writing, then this is a page-worthy entry
				if(writtenToPage) {
					// Panels are built fresh for the redraw; rowNum 0 is the left page and 1 the
					// right.
					CodexBasePanel newPanel = GetCodexPanel(entryLists[currentCategory][tpt]);
					DDGameObject parentDDGO;
					if(rowNum == 0) {
						parentDDGO = leftPage;
					} else {
						parentDDGO = rightPage;
					}
					parentDDGO.AddChild(newPanel);
					// Entries stack down from the top of the page: on a 16-high page with 10
					// already used, a 4-high panel sits at y = 2.
					newPanel.transform.localPosition = new Vector3(0, pageHeight - heightSoFar - newPanel.Height, -0.1f);
					newPanel.MarkAsRead(entryLists[currentCategory][tpt]);
				} 
				
				heightSoFar += entryData[entryLists[currentCategory][tpt]].height;
				tpt++;
				// In the gods category, each god's main entry starts a new page: filling
				// heightSoFar makes the next entry fail the fit test. The match is on the numeric
				// gods value followed by "|main|".
				if(tpt < entryLists[currentCategory].Count && (currentCategory == CodexCategoryEnum.gods && entryLists[currentCategory][tpt].Contains((int)CodexCategoryEnum.gods + "|main|"))) {
					heightSoFar = pageHeight;
				}
				
				// The rewind happens right after the offset entry is counted, so the walk restarts
				// at the start of the spread that holds it, with writtenToPage set and nothing
				// drawn yet.
				if(tpt - 1 == currentOffset && !writtenToPage) {						//if we've reached the current first entry
					writtenToPage = true;
					rowNum = 0;
					tpt = breakFlag;
					heightSoFar = 0;
				}
			} else {
				// The entry does not fit, so the walk moves to the next page without consuming it;
				// it is retried on an empty page, where the first test always lets it in.
				rowNum++;
				heightSoFar = 0;
			}
			
			// Both pages are used up. While drawing, currentEnd records the first entry not shown;
			// while still counting, the spread just counted becomes previous and the next spread
			// begins at tpt.
			if(rowNum >= colNum) {
				if(writtenToPage) {				//if we've written all the entries for this category
					//set them so we know where the next page actually starts
					currentEnd = tpt;
					
					//and get out
					break;
				} else {									//otherwise, we're not there yet
					previous = breakFlag;
					rowNum = 0;
					breakFlag = tpt;
					heightSoFar = 0;
				}
			}
		}
		
		//wrap around if there are no other iterations of <category> to view
		//essentially, an "if (category == MIN) go to category=MAX else --category" operation with a simple numeric <category> and comparisons
		CodexCategoryEnum targetCategory = currentCategory;
		// previous stays -1 only when the first spread was the one shown. The back button then
		// goes to the last entry of the previous unlocked category, and the rewind in the walk above
		// turns that into its last spread.
		if(previous < 0) {
			targetCategory = GetNextCategory(targetCategory, -1);
			while(!entryLists.ContainsKey(targetCategory)) {
				targetCategory = GetNextCategory(targetCategory, -1);
			}
			previous = entryLists[targetCategory].Count - 1;
		}
		
		// Old events are cleared first because the targets change on every refresh.
		pageMinus.ClearAllEvents();
		pageMinus.AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), this, targetCategory, previous);
		
		//same as above, only reversed
		targetCategory = currentCategory;
		// currentEnd is still 1000 when the walk ran out of entries before filling both pages, so
		// this case also sends the forward button to the next category. That category may be
		// locked, in which case the check at the start of RefreshPanel moves on further.
		if(currentEnd >= entryLists[targetCategory].Count) {
			targetCategory = GetNextCategory(currentCategory, 1);
			currentEnd = 0;
		} 
		
		pagePlus.ClearAllEvents();
		pagePlus.AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), this, targetCategory, currentEnd);
		
		//write the category total once <category> member vars get evaluated
		//write in # unlocked if applicable
		foreach(CodexCategoryEnum c in categoryOrder) {
			// Each button is turned upright while its text is set and turned back afterwards; the
			// two rotations cancel. Locked categories show 0 in the {0} placeholder that
			// SetupMappings left in the name.
			categoryButtons[c].transform.RotateAroundLocal(Vector3.back, 1.57079633f);
			categoryButtons[c].Text = string.Format(categoryButtonsNames[c], 0);
			if(entryLists.ContainsKey(c)) {
				if(c != CodexCategoryEnum.gods) {
					categoryButtons[c].Text = string.Format(categoryButtonsNames[c], entryLists[c].Count);
				} else {		//count "main" god pages
					// The gods count is one per god: only keys with a "|main|" part are counted,
					// not the likes, dislikes, punish or boon pages, whose parts are different.
					int usualGodCount = 0;
					foreach(string s in entryLists[c]) {
						if(s.Contains("|main|")) {
							usualGodCount++;
						}
					}
					categoryButtons[c].Text = string.Format(categoryButtonsNames[c], usualGodCount);
				}
				categoryButtons[c].ClearAllEvents();
				// Clicking an unlocked category opens its first entry.
				categoryButtons[c].AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), this, c, 0);
			} 
			categoryButtons[c].transform.RotateAroundLocal(Vector3.back, -1.57079633f);
		}

		// For each entry marked as new, its category button is bound again to open at that entry;
		// if one category has several new entries, the last one in the list wins. The category
		// prefix is read with int.Parse, so it must be numeric.
		foreach(string s in InfoCarrier.GetInfoCarrier().CodexEntriesNew) {
			string[] sSplit = s.Split('|');
			CodexCategoryEnum cat = (CodexCategoryEnum)int.Parse(sSplit[0]);
			categoryButtons[cat].ClearAllEvents();
			categoryButtons[cat].AddEvent(MouseEventType.mouseRelease, typeof(CodexSetPageEvent), this, cat, entryLists[cat].IndexOf(s));
		}

		Visible = true;
	}
	
	// change to next/previous category (_diff) category in the codex; useful for skipping locked categories
	private CodexCategoryEnum GetNextCategory(CodexCategoryEnum _currentCategory, int _diff)
	{
		// Wrapping goes to the opposite end of categoryOrder: from lore with +1 the result is
		// contents, and from contents with -1 it is lore. This file only ever steps by +1 or -1.
		int index = categoryOrder.IndexOf(_currentCategory);
		//that is, if the current category still exists (it always should)
		if(index >= 0) {
			//wrapping at category limits
			if(index + _diff < 0) {
				index = categoryOrder.Count - 1;
			} else if(index + _diff >= categoryOrder.Count) {
				index = 0;
			} else {
				//just increment/decrement if we're not wrapping
				index += _diff;
			}
		}
		
		return categoryOrder[index];
	}
	
	/// <summary>
	/// Builds the god text lists, resets entryLists, entryData and the effect manager, sorts the
	/// info carrier's codex entries into categories, and fixes the category order and button names.
	/// categoryButtonsNames must already exist.
	/// </summary>
	private void SetupMappings()
	{
		//populate mappings for god-like and god-dislike entries
		godGoodStrings = new Dictionary<Type, List<string>>();
		godBadStrings = new Dictionary<Type, List<string>>();
		
		//glowingguardian
		Type godType = typeof(GodGlowingGuardian);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_01");
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_04");
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_05");
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_06");
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_07");
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_08");
		godGoodStrings[godType].Add("GodHappy_GlowingGuardian_09");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodAngry_GlowingGuardian_02");
		godBadStrings[godType].Add("GodAngry_GlowingGuardian_03");
		godBadStrings[godType].Add("GodAngry_GlowingGuardian_04");
		godBadStrings[godType].Add("GodAngry_GlowingGuardian_05");
		godBadStrings[godType].Add("GodAngry_GlowingGuardian_06");
		godBadStrings[godType].Add("GodAngry_GlowingGuardian_07");
		
		//binlor
		godType = typeof(GodBinlor);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_Binlor_01");
		godGoodStrings[godType].Add("GodHappy_Binlor_02");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodHappy_Binlor_01");
		godBadStrings[godType].Add("GodAngry_Binlor_02");
		
		//earthmother
		godType = typeof(GodEarthmother);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_Earthmother_01");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodAngry_Earthmother_01");
		godBadStrings[godType].Add("GodAngry_Earthmother_03");
		
		//tikkitooki
		godType = typeof(GodTikkiTooki);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_TikkiTooki_01");
		godGoodStrings[godType].Add("GodHappy_TikkiTooki_02");
		godGoodStrings[godType].Add("GodHappy_TikkiTooki_03");
		godGoodStrings[godType].Add("GodHappy_TikkiTooki_04");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodAngry_TikkiTooki_01");
		godBadStrings[godType].Add("GodAngry_TikkiTooki_02");
		
		//mysteraannur
		godType = typeof(GodMysteraAnnur);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_MysteraAnnur_02");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodAngry_MysteraAnnur_02");
		godBadStrings[godType].Add("GodAngry_MysteraAnnur_03");
		
		//taurog
		godType = typeof(GodTaurog);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_Taurog_01");
		godGoodStrings[godType].Add("GodHappy_Taurog_02");
		godGoodStrings[godType].Add("GodHappy_Taurog_03");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodAngry_Taurog_01");
		
		//jehora
		godType = typeof(GodJehoraJeheyu);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_JehoraJeheyu");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodHappy_JehoraJeheyu");
		
		//dracul
		godType = typeof(GodDracul);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_Dracul_01");
		godGoodStrings[godType].Add("GodHappy_Dracul_02");
		godGoodStrings[godType].Add("GodHappy_Dracul_03");
		godGoodStrings[godType].Add("GodHappy_Dracul_04");
		godGoodStrings[godType].Add("GodHappy_Dracul_05");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodAngry_Dracul_01");
		godBadStrings[godType].Add("GodAngry_Dracul_02");
		godBadStrings[godType].Add("GodAngry_Dracul_03");
	
		//pactmaker
		godType = typeof(GodPactmaker);
		godGoodStrings.Add(godType, new List<string>());
		godGoodStrings[godType].Add("GodHappy_Pactmaker");
		
		godBadStrings.Add(godType, new List<string>());
		godBadStrings[godType].Add("GodHappy_Pactmaker");
		
		//get contents
		entryLists = new Dictionary<CodexCategoryEnum, List<string> >();
		entryData = new Dictionary<string, CodexEntryStruct>();
		
		effectManager = new EffectManager(Affects.None);
		
		//bucket entries by category name
		foreach(string entry in InfoCarrier.GetInfoCarrier().CodexEntries) {
			if(entry.IndexOf('|') >= 0) {
				string[] catSplit = entry.Split('|');
				CodexCategoryEnum category = (CodexCategoryEnum)Enum.Parse(typeof(CodexCategoryEnum), catSplit[0]);
				if(!entryLists.ContainsKey(category)) {
					entryLists.Add(category, new List<string>());
				}
				entryLists[category].Add(entry);
			} else {
				EventManager.AddEvent(new CodexRemoveEntryEvent(entry));
			}
		}
		
		//setup button unlocked y/n's mapping
		categoryOrder = new List<CodexCategoryEnum>();
		
		categoryOrder.Add(CodexCategoryEnum.contents);
		categoryOrder.Add(CodexCategoryEnum.races);
		categoryOrder.Add(CodexCategoryEnum.classes);
		categoryOrder.Add(CodexCategoryEnum.glyphs);
		categoryOrder.Add(CodexCategoryEnum.items);
		categoryOrder.Add(CodexCategoryEnum.bosses);
		categoryOrder.Add(CodexCategoryEnum.effects_player);
		categoryOrder.Add(CodexCategoryEnum.effects_enemy);
		categoryOrder.Add(CodexCategoryEnum.gods);
		categoryOrder.Add(CodexCategoryEnum.lore);
		
		categoryButtonsNames.Add(CodexCategoryEnum.contents, textManager.GetText("Codex_Menu_Contents"));
		// Passing the literal "{0}" as the first argument leaves a {0} placeholder in the stored
		// name, which each refresh fills with the unlocked count; the number is the second format
		// argument.
		categoryButtonsNames.Add(CodexCategoryEnum.races, string.Format(textManager.GetText("Codex_Menu_Races"), "{0}", 7));
		categoryButtonsNames.Add(CodexCategoryEnum.classes, string.Format(textManager.GetText("Codex_Menu_Classes"), "{0}", 18));
		categoryButtonsNames.Add(CodexCategoryEnum.glyphs, string.Format(textManager.GetText("Codex_Menu_Glyphs"), "{0}", 12));
		categoryButtonsNames.Add(CodexCategoryEnum.items, string.Format(textManager.GetText("Codex_Menu_Items"), "{0}", 50));
		categoryButtonsNames.Add(CodexCategoryEnum.bosses, string.Format(textManager.GetText("Codex_Menu_Bosses"), "{0}", 50));
		categoryButtonsNames.Add(CodexCategoryEnum.effects_player, string.Format(textManager.GetText("Codex_Menu_PlayerStatuses"), "{0}", 50));
		categoryButtonsNames.Add(CodexCategoryEnum.effects_enemy, string.Format(textManager.GetText("Codex_Menu_EnemyStatuses"), "{0}", 50));
		categoryButtonsNames.Add(CodexCategoryEnum.gods, string.Format(textManager.GetText("Codex_Menu_Gods"), "{0}", 9));
		categoryButtonsNames.Add(CodexCategoryEnum.lore, string.Format(textManager.GetText("Codex_Menu_Lore"), "{0}", 40));
	}
	
	/// <summary>
	/// Builds the panel for one key, 9 wide to match the pages. After the numeric category, a key
	/// holds a type name, a lore text key, or for gods a page kind, the god type and, for boons, an
	/// index. Hidden objects, lore keys with empty text and the god info key give no panel: null is
	/// returned and entryData is not changed, and the hidden ones also queue a removal event.
	/// </summary>
	private CodexBasePanel GetCodexPanel(string _codexKey)
	{
		float width = 9;
		string[] keySplit = _codexKey.Split('|');
		
		CodexCategoryEnum category = (CodexCategoryEnum)int.Parse(keySplit[0]);
		
		CodexBasePanel newPanel = null;
		CodexEntryStruct ces;
		//init to 0 height in case of uncaught error
		ces = new CodexEntryStruct();
		// The height stays 0 unless a panel is built, and only heights above 0 update entryData.
		ces.height = 0;
		switch(category) {
		case CodexCategoryEnum.contents:            //contents
			bool inGame = false;
			// The info carrier outlives the dungeon scene; its grid manager does not.
			if(GameManager.gridManager != null) {
				inGame = true;
			}
			newPanel = CodexMenuPanel.CreateNew(inGame, width, this);
			
			ces.height = newPanel.Height;
			ces.name = "Menu";
			break;
		case CodexCategoryEnum.glyphs:        //glyph
			Type glyphType = Type.GetType(keySplit[1]);
			GlyphItem newGlyph = (GlyphItem)InstanceBuilder.Build(glyphType);
			if(!newGlyph.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexGlyphPanel.CreateNew(newGlyph, width);
				
				ces.height = newPanel.Height;
				ces.name = newGlyph.Name;
			}
			
			break;
		case CodexCategoryEnum.items:       //item
			Type itemType = Type.GetType(keySplit[1]);
			InventoryItem newItem = (InventoryItem)InstanceBuilder.Build(itemType);
			if(!newItem.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexItemPanel.CreateNew(newItem, width);
				
				ces.height = newPanel.Height;
				ces.name = newItem.Name;
			}
			
			break;
		case CodexCategoryEnum.bosses:      //boss
			Type bossType = Type.GetType(keySplit[1]);
			EnemyBoss newBoss = (EnemyBoss)InstanceBuilder.Build(bossType, 10);                //fake level 10 boss
			if(!newBoss.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexBossPanel.CreateNew(newBoss, width);
				
				ces.height = newPanel.Height;
				ces.name = newBoss.Name;
			}
			
			break;
		case CodexCategoryEnum.classes:      //class
			Type classType = Type.GetType(keySplit[1]);
			PlayerClass newClass = (PlayerClass)InstanceBuilder.Build(classType);
			if(!newClass.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexClassPanel.CreateNew(newClass, width);
				
				ces.height = newPanel.Height;
				ces.name = newClass.Name;
			}
			
			break;
		case CodexCategoryEnum.races:      //race
			Type raceType = Type.GetType(keySplit[1]);
			PlayerRace newRace = (PlayerRace)InstanceBuilder.Build(raceType);
			if(!newRace.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexRacePanel.CreateNew(newRace, width);
				
				ces.height = newPanel.Height;
				ces.name = newRace.Name;
			}
			
			break;
		case CodexCategoryEnum.effects_player:      //effect
			Type effectType = Type.GetType(keySplit[1]);
			AppliedEffect newEffect = (AppliedEffect)InstanceBuilder.Build(effectType, effectManager);
			if(!newEffect.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexEffectsPanel.CreateNew(newEffect, width);
				
				ces.height = newPanel.Height;
				ces.name = newEffect.ShortDescription;
			}
			
			break;
		case CodexCategoryEnum.effects_enemy:      //effect
			Type enemyeffectType = Type.GetType(keySplit[1]);
			AppliedEffect newenemyEffect = (AppliedEffect)InstanceBuilder.Build(enemyeffectType, effectManager);
			if(!newenemyEffect.ShowCodex) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexEffectsPanel.CreateNew(newenemyEffect, width);
				
				ces.height = newPanel.Height;
				ces.name = newenemyEffect.ShortDescription;
			}
			
			break;
		case CodexCategoryEnum.lore:      //lore
			string loreKey = keySplit[1];
			if(TextManager.getTextManager().GetText(loreKey) == string.Empty) {
				EventManager.AddEvent(new CodexRemoveEntryEvent(_codexKey));
			} else {
				newPanel = CodexLorePanel.CreateNew(loreKey, width);
				
				ces.height = newPanel.Height;
				ces.name = loreKey;
			}
			
			break;
		case CodexCategoryEnum.gods:      //gods
			//god blanket entry has no info!
			if(keySplit[1] == "info") {

			} else {
				Type godType = Type.GetType(keySplit[2]);
				GodBase newGod = (GodBase)InstanceBuilder.Build(godType);
				// Name suffixes keep a god's pages together and in order when sorted: for a god
				// named N the order is N, then N1 (likes), N2 (dislikes), N3 (punish), and N4
				// followed by the boon index.
				switch(keySplit[1]) {
				case "main":
					newPanel = CodexGodMainPanel.CreateNew(newGod, width);
					
					ces.height = newPanel.Height;
					ces.name = newGod.Name;
					break;
				case "good_main":
					newPanel = CodexGodLikesPanel.CreateNew(newGod, godGoodStrings[godType], false, width);
					
					ces.height = newPanel.Height;
					ces.name = newGod.Name + "1";
					break;
				case "bad_main":
					newPanel = CodexGodLikesPanel.CreateNew(newGod, godBadStrings[godType], true, width);
					
					ces.height = newPanel.Height;
					ces.name = newGod.Name + "2";
					break;
				case "punish":
					newPanel = CodexGodPunishPanel.CreateNew(newGod, width);
					
					ces.height = newPanel.Height;
					ces.name = newGod.Name + "3";
					break;
				case "boons":
					int which = int.Parse(keySplit[3]);
					newPanel = CodexGodBoonPanel.CreateNew(newGod, which, width);
					
					ces.height = newPanel.Height;
					ces.name = newGod.Name + "4" + which;
					
					break;
				}
				
				break;
			}
	
			break;
		}
		if(ces.height > 0) {
			// A leading "The " is dropped from the sort name, so a name starting with "The " sorts
			// under its next word.
			if(ces.name.IndexOf("The ") == 0) {
				ces.name = ces.name.Remove(0, 4);
			}
			// Overwriting covers keys that were measured before, so the latest height and name are
			// kept.
			if(!entryData.ContainsKey(_codexKey)) {
				entryData.Add(_codexKey, ces);
			} else {
				entryData[_codexKey] = ces;
			}
		}
		
		return newPanel;
	}
}

public class CodexComparer : IComparer<string>
{
	public CodexComparer () {}
	
	/// <summary>
	/// Orders keys by their recorded entryData names using string.CompareTo, which is
	/// culture-sensitive. Both keys must be in entryData or the dictionary lookup throws; a null
	/// key fails the is-string test and throws ArgumentException.
	/// </summary>
	public int Compare(string x, string y)
	{
		string xString;
		if(x is string) {
			xString = CodexMainPanel.EntryData[x].name;
		} else {
			throw new ArgumentException("Object is not of type string.");
		}
		string yString;
		if(y is string) {
			yString = CodexMainPanel.EntryData[y].name;
		} else {
			throw new ArgumentException("Object is not of type string.");
		}
		
		return xString.CompareTo(yString);
	}
}
