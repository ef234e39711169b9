/*
 * Shows a codex entry for a boss. It stacks a description, an effect list with effect icons,
 * speech and location text, a portrait, an optional drop item and a name on a paper background.
 * PopulatePanel builds upward: each element's y comes from the element placed just before it, so
 * creation order is layout order. The background height is taken from the portrait's top.
 * MarkAsRead clears the entry's key from the shared new-entries collection and badges the
 * portrait, but only while the key is still listed.
 */
using UnityEngine;

public class CodexBossPanel : CodexBasePanel {
	
	protected TextMeshBase	name;
	protected TextMeshBase	speechLocation;
	protected TextMeshBase	description;
	protected TextMeshBase	effectText;
	
	protected DDGameObject effectObj;
	
	protected SpriteBase	portrait;
	protected SpriteBase	sprite;
	
	protected EnemyBoss		boss;
	
	public CodexBossPanel()
	{}

	public static CodexBossPanel CreateNew(EnemyBoss _boss, float _width)
	{
		GameObject tObjectPanel = new GameObject();
		CodexBossPanel toReturn = (CodexBossPanel)tObjectPanel.AddComponent(typeof(CodexBossPanel));
		
		toReturn.boss = _boss;
		// Set before PopulatePanel, because every text block wraps to Width.
		toReturn.Width = _width;

		toReturn.PopulatePanel();
		toReturn.RefreshPanel();

		return toReturn;
	}
	
	protected override void PopulatePanel()
	{	
		float edgeMargin = 0.2f;
	
		description = TextMeshBase.CreateNew("fonts/Arial 24");
		description.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		description.Width = Width;
		description.Text = boss.Description;
		AddChild(description);
		// The text's y adds its own height to the margin. The later blocks add their height and
		// the margin to the previous block's y, so they stack upward in order.
		description.transform.localPosition = new Vector3(0, edgeMargin + description.Height, -0.1f);


		effectText = TextMeshBase.CreateNew("fonts/Arial 24");
		effectText.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		effectText.Width = Width;
		effectText.Text = textManager.GetText("Codex_EffectList");
		AddChild(effectText);
		effectText.transform.localPosition = new Vector3(0, edgeMargin + effectText.Height + description.transform.localPosition.y, -0.1f);

		effectObj = DDGameObject.CreateNew(Width, 2/3f);
		AddChild(effectObj);
		boss.Effects.SetPortrait(effectObj, false);
		// The icon container's y is the effect label's y minus the container's own 2/3 height.
		effectObj.transform.localPosition = new Vector3(effectText.transform.localPosition.x + effectText.Width + edgeMargin, effectText.transform.localPosition.y - effectObj.Height, -0.2f);


		speechLocation = TextMeshBase.CreateNew("fonts/Arial 24");
		speechLocation.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		speechLocation.Width = Width;
		speechLocation.Text = boss.Speech + "\n\n" + boss.Location;
		AddChild(speechLocation);
		speechLocation.transform.localPosition = new Vector3(0, edgeMargin + speechLocation.Height + effectText.transform.localPosition.y, -0.1f);

		portrait = boss.GetPortrait(3f, 3f);
		AddChild(portrait);
		// The portrait sits one margin above the y of the speech/location block.
		portrait.transform.localPosition = new Vector3(0, speechLocation.transform.localPosition.y + edgeMargin, -0.1f);


		// The drop sprite exists only for bosses with a DropItem, so sprite stays null otherwise.
		if(boss.DropItem != null)
		{
			sprite = boss.DropItem.CreateSprite(1f, 1f);
			AddChild(sprite);
			// The sprite overlaps the portrait's right edge by edgeMargin and shares its baseline.
			sprite.transform.localPosition = new Vector3(portrait.transform.localPosition.x + portrait.Width - edgeMargin, speechLocation.transform.localPosition.y + edgeMargin, -0.1f);
		}

		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		name.Text = boss.Name;
		AddChild(name);
		name.transform.localPosition = new Vector3(portrait.Width + edgeMargin + 0.01f, portrait.transform.localPosition.y + portrait.Height - edgeMargin, -0.1f);
	
		// The paper height reaches the portrait's top plus one margin, which covers every element
		// stacked below it.
		SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, portrait.transform.localPosition.y + portrait.Height + edgeMargin);
		SetBackground(bg);
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// Only the four text meshes are normalised after the base refresh; the sprites keep the
		// positions set in PopulatePanel.
		name.NormalisePosition();
		speechLocation.NormalisePosition();
		effectText.NormalisePosition();
		description.NormalisePosition();
	}

	public override void MarkAsRead(string _codexString)
    {
		// Removing the key means a second call with the same string finds nothing, so the badge is
		// added once per listed key.
		if(InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
		{
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			//new symbol
			DDGameObject New = GetNewSymbol();
			portrait.AddChild(New);
			New.transform.localPosition = new Vector3(-0.2f, portrait.Height+0.2f, -0.1f);
		}
    }
}
