/*
 * Shows a god's piety log: a fixed title, the god's name and the god's latest message.
 * PopulatePanel builds the texts with godText empty, and each RefreshPanel copies god.LastMessage
 * into it, so the panel must be refreshed after the message changes. No RemoveOn trigger removes
 * this panel.
 */
using UnityEngine;

public class GodActiveInfoPanel : InfoPanelBase
{
	public TextMeshBase godText;

	public TextMeshBase titleText;

	public TextMeshBase godNameText;

	public GodBase god;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static GodActiveInfoPanel CreateNew(GodBase _god)
	{
		GameObject gameObject = new GameObject();
		GodActiveInfoPanel godActiveInfoPanel = (GodActiveInfoPanel)gameObject.AddComponent(typeof(GodActiveInfoPanel));
		godActiveInfoPanel.god = _god;
		godActiveInfoPanel.PopulatePanel();
		godActiveInfoPanel.RefreshPanel();
		return godActiveInfoPanel;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29702, 6.9333334f, 9.6f));
		spriteNumber = 6;
		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24");
		titleText.Text = "!#0.2,0.16,0.2#!" + TextManager.getTextManager().GetText("God_PietyLog");
		titleText.Width = 6.6f;
		AddChild(titleText);
		// The title and the god name are each centred as half the panel width minus half their 6.6
		// width.
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, 9.3f, -1f);
		godNameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		godNameText.Text = god.Name;
		godNameText.Width = 6.6f;
		AddChild(godNameText);
		godNameText.transform.localPosition = new Vector3(Width / 2f - godNameText.Width / 2f, 8.5f, -1f);
		godText = TextMeshBase.CreateNew();
		// Left empty here; the RefreshPanel call in CreateNew fills it with god.LastMessage
		// straight afterwards.
		godText.Text = string.Empty;
		godText.Width = 5.8f;
		AddChild(godText);
		godText.transform.localPosition = new Vector3(1f, 8.2f, -1f);
		tabImageNum = 3087;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		godText.Text = god.LastMessage;
	}
}
