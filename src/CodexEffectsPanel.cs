/*
 * Shows a codex entry for an applied effect. The description is at the bottom, the effect's
 * numbered icon sits above it, and the short description is the title beside the icon, all on a
 * paper background. CreateNew assigns Width before PopulatePanel because the description wraps to
 * it. The background height runs to the icon's top plus one margin. MarkAsRead badges the icon
 * only while the entry's key is still in the new-entries collection.
 */
using UnityEngine;

public class CodexEffectsPanel : CodexBasePanel {
	
	protected TextMeshBase	name;
	protected TextMeshBase	desc;
	
	protected SpriteBase	portrait;
	
	protected AppliedEffect	effect;
	
	protected DDGameObject	effectDisplay;
	
	protected EffectManager	manager;
	
	public CodexEffectsPanel()
	{}
	
	public static CodexEffectsPanel CreateNew(AppliedEffect _effect, float _width)
	{
		GameObject tObjectPanel = new GameObject();
		CodexEffectsPanel toReturn = (CodexEffectsPanel)tObjectPanel.AddComponent(typeof(CodexEffectsPanel));
		
		toReturn.effect = _effect;
		toReturn.Width = _width;
		
		toReturn.PopulatePanel();
		toReturn.RefreshPanel();
		
		return toReturn;
	}
	
	protected override void PopulatePanel()
	{	
		float edgeMargin = 0.2f;
	
		desc = TextMeshBase.CreateNew("fonts/Arial 24");
		desc.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		desc.Width = Width;
		desc.Text = effect.CodexDescription;
		AddChild(desc);
		// The description's y adds its own height to the margin, and the icon then sits one margin
		// above that y.
		desc.transform.localPosition = new Vector3(0, edgeMargin + desc.Height, -0.1f);

		portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(effect.SpriteNum, 2/3f, 2/3f);
		AddChild(portrait);
		portrait.transform.localPosition = new Vector3(0, desc.transform.localPosition.y + edgeMargin, -0.1f);

		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		name.Text = effect.CodexShortDescription;
		AddChild(name);
		// The title starts just right of the 2/3-unit icon, and its y equals the icon's top with
		// no margin subtracted.
		name.transform.localPosition = new Vector3(portrait.Width + edgeMargin + 0.01f, portrait.transform.localPosition.y + portrait.Height, -0.1f);
	
		SpriteBase bg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, portrait.transform.localPosition.y + portrait.Height + edgeMargin);
		SetBackground(bg);
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		name.NormalisePosition();
		desc.NormalisePosition();
	}

	public override void MarkAsRead(string _codexString)
    {
		if(InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
		{
			// Removing the key before adding the badge means a repeated call with the same key
			// adds nothing.
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			//new symbol
			DDGameObject New = GetNewSymbol();
			portrait.AddChild(New);
			New.transform.localPosition = new Vector3(-0.2f, portrait.Height+0.2f, -0.1f);
		}
    }
}
