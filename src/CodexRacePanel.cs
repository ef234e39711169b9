/*
 * Builds a codex page for one PlayerRace. CreateNew stores the race and width, PopulatePanel
 * creates every text and sprite once and stacks them upward from the bottom, and RefreshPanel then
 * normalises the text positions. Texts come from the TextManager, keyed on the race name, and
 * images come from paths built from the race's PortraitName. MarkAsRead removes an entry from the
 * shared InfoCarrier list of new codex entries and, only when it was present, pins a new-entry
 * symbol to the first portrait.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexRacePanel : CodexBasePanel
{
	protected TextMeshBase name;

	protected TextMeshBase descRace;

	protected TextMeshBase descBuilding;

	protected SpriteBase portrait1;

	protected SpriteBase portrait2;

	protected SpriteBase portrait3;

	protected SpriteBase buildingSprite;

	protected PlayerRace myRace;

	/// <summary>
	/// myRace and Width must be set before PopulatePanel, which reads both, and RefreshPanel
	/// follows so the texts it created get normalised.
	/// </summary>
	public static CodexRacePanel CreateNew(PlayerRace _race, float _width)
	{
		GameObject gameObject = new GameObject();
		CodexRacePanel codexRacePanel = (CodexRacePanel)gameObject.AddComponent(typeof(CodexRacePanel));
		codexRacePanel.myRace = _race;
		codexRacePanel.Width = _width;
		codexRacePanel.PopulatePanel();
		codexRacePanel.RefreshPanel();
		return codexRacePanel;
	}

	protected override void PopulatePanel()
	{
		// This is the vertical gap between stacked items. A text's y is its lower neighbour's y
		// plus the gap plus the text's own Height, while a sprite's y is the neighbour's y plus
		// the gap. For example, with descBuilding.Height 1 the text sits at y 1.2 and the building
		// sprite at 1.4.
		float num = 0.2f;
		descBuilding = TextMeshBase.CreateNew("fonts/Arial 24");
		descBuilding.DefaultColor = new Color(0.24f, 0.12f, 0f);
		descBuilding.Width = Width;
		descBuilding.Text = textManager.GetText(myRace.Name + "Home_ToolTip01");
		AddChild(descBuilding);
		descBuilding.transform.localPosition = new Vector3(0f, num + descBuilding.Height, -0.1f);
		buildingSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Codex/Buildings/" + myRace.PortraitName + "Home", new Vector4(0f, 0f, 50f, 50f), 1.6666666f, 1.6666666f);
		AddChild(buildingSprite);
		buildingSprite.transform.localPosition = new Vector3(0f, descBuilding.transform.localPosition.y + num, -0.1f);
		descRace = TextMeshBase.CreateNew("fonts/Arial 24");
		descRace.DefaultColor = new Color(0.24f, 0.12f, 0f);
		descRace.Width = Width;
		descRace.Text = myRace.Description + "\n\n" + textManager.GetText("RaceFlav_" + myRace.Name);
		AddChild(descRace);
		descRace.transform.localPosition = new Vector3(0f, buildingSprite.transform.localPosition.y + buildingSprite.Height + num + descRace.Height, -0.1f);
		portrait1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/" + myRace.PortraitName + "/Fighter", new Vector4(0f, 0f, 128f, 128f), 2f, 2f);
		AddChild(portrait1);
		portrait1.transform.localPosition = new Vector3(0f, descRace.transform.localPosition.y + num, -0.1f);
		portrait2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/" + myRace.PortraitName + "/Sorcerer", new Vector4(0f, 0f, 128f, 128f), 2f, 2f);
		AddChild(portrait2);
		// Each later portrait is shifted 1.5 right, 0.2 up and 0.1 nearer than the one before, so
		// portrait3 ends up 3 right of and 0.4 above portrait1.
		portrait2.transform.localPosition = portrait1.transform.localPosition + new Vector3(1.5f, 0.2f, -0.1f);
		portrait3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/" + myRace.PortraitName + "/Paladin", new Vector4(0f, 0f, 128f, 128f), 2f, 2f);
		AddChild(portrait3);
		portrait3.transform.localPosition = portrait2.transform.localPosition + new Vector3(1.5f, 0.2f, -0.1f);
		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.DefaultColor = new Color(0.24f, 0.12f, 0f);
		name.Text = myRace.Name;
		AddChild(name);
		// The name sits just right of portrait3, at its x plus its Width plus 0.21, with y one gap
		// below portrait3's top.
		name.transform.localPosition = new Vector3(portrait3.transform.localPosition.x + portrait3.Width + num + 0.01f, portrait3.transform.localPosition.y + portrait3.Height - num, -0.1f);
		// The background height reaches portrait3's top plus one gap, so it grows with the heights
		// of the description texts stacked below.
		SpriteBase newBackGround = SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, portrait3.transform.localPosition.y + portrait3.Height + num);
		SetBackground(newBackGround);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		name.NormalisePosition();
		descBuilding.NormalisePosition();
		descRace.NormalisePosition();
	}

	public override void MarkAsRead(string _codexString)
	{
		// Only an entry still in the new list gets the symbol, so a second call with the same
		// string finds nothing and adds no duplicate symbol.
		if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
		{
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			DDGameObject newSymbol = GetNewSymbol();
			portrait1.AddChild(newSymbol);
			// In portrait1's local space the symbol goes 0.2 left of x 0 and 0.2 above portrait1's
			// Height.
			newSymbol.transform.localPosition = new Vector3(-0.2f, portrait1.Height + 0.2f, -0.1f);
		}
	}
}
