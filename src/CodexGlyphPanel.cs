/*
 * Shows a codex entry for a glyph item. An optional bottom row holds the added-effect and
 * removed-effect lists in the left and right halves. Above it come the description, a large codex
 * picture with the small item sprite at its right edge, explanation and cost text beside that
 * sprite, the name, and a paper background. Every element's y is derived from the element placed
 * before it, and off lifts the whole stack when the effect row exists.
 */
using UnityEngine;

public class CodexGlyphPanel : CodexBasePanel {
	
	protected TextMeshBase	name;
	protected TextMeshBase	desc;
	protected TextMeshBase	explain;
	protected TextMeshBase	mana; 
	
	protected SpriteBase	portrait;
	protected SpriteBase	sprite;
	
	protected GlyphItem		item;
	
	
	public CodexGlyphPanel()
	{}
	
	public static CodexGlyphPanel CreateNew(GlyphItem _item, float _width)
	{
		GameObject tObjectPanel = new GameObject();
		CodexGlyphPanel toReturn = (CodexGlyphPanel)tObjectPanel.AddComponent(typeof(CodexGlyphPanel));

		
		toReturn.item = _item;
		toReturn.Width = _width;

		
		toReturn.PopulatePanel();
		toReturn.RefreshPanel();
		
		return toReturn;
	}
	
	protected override void PopulatePanel()
	{	
		float edgeMargin = 0.2f;
		
		// Height reserved for the effect row. It stays 0 when the glyph neither adds nor removes
		// effects. Both halves share one row, so it is set to 2/3 rather than summed.
		float off = 0;
		
		if(item.AddedEffects.Count > 0)
		{
			//effects
			TextMeshBase effects = TextMeshBase.CreateNew("fonts/Arial 24");
			effects.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
			// The label takes half the panel width. The icons begin one margin to the right of the
			// label's right edge.
			effects.Width = Width/2;
			effects.Text = textManager.GetText("Codex_EffectAdd");
			AddChild(effects);
			effects.transform.localPosition = new Vector3(0, edgeMargin + effects.Height, -0.1f);
			
			DDGameObject effectObj = DDGameObject.CreateNew(Width/2, 2/3f);
			// Clears any earlier portrait on the item's effect list before drawing it into this
			// panel's container.
			item.AddedEffects.ClearPortrait();
			item.AddedEffects.SetPortrait(effectObj, false);
			AddChild(effectObj);
			effectObj.transform.localPosition = new Vector3(effects.transform.localPosition.x + effects.Width + edgeMargin, edgeMargin, -0.2f);

			off = 2/3f;
		}

		if(item.RemovedEffects.Count > 0)
		{
			TextMeshBase effects = TextMeshBase.CreateNew("fonts/Arial 24");
			effects.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
			effects.Width = Width/2;
			effects.Text = textManager.GetText("Codex_EffectRemove");
			AddChild(effects);
			// The removed-effects label starts at the panel's midpoint, so it fills the right
			// half.
			effects.transform.localPosition = new Vector3(Width/2, edgeMargin + effects.Height, -0.1f);

			DDGameObject effectObj = DDGameObject.CreateNew(Width/2, 2/3f);
			item.RemovedEffects.ClearPortrait();
			item.RemovedEffects.SetPortrait(effectObj, false);
			AddChild(effectObj);
			effectObj.transform.localPosition = new Vector3(effects.transform.localPosition.x + effects.Width + edgeMargin, edgeMargin, -0.2f);

			off = 2/3f;
		}


		desc = TextMeshBase.CreateNew("fonts/Arial 24");
		desc.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		desc.Width = Width;
		desc.Text = item.Description + "\n\n" + item.LongDescription;
		AddChild(desc);
		// For example, with an effect row and a margin of 0.2, y = 0.667 + 0.2 + desc.Height.
		desc.transform.localPosition = new Vector3(0, off + edgeMargin + desc.Height, -0.1f);


		// The 90×90-pixel codex picture is scaled to 3×3 units.
		portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Codex/Glyphs/"+item.SpriteName, new Vector4(0, 0, 90, 90), 3f, 3f);
		AddChild(portrait);
		portrait.transform.localPosition = new Vector3(0, desc.transform.localPosition.y + edgeMargin, -0.1f);
		
		sprite = item.CreateSprite(1f, 1f);
		AddChild(sprite);
		// The item sprite overlaps the picture's right edge by edgeMargin and shares the picture's
		// baseline.
		sprite.transform.localPosition = new Vector3(portrait.transform.localPosition.x + portrait.Width - edgeMargin, desc.transform.localPosition.y + edgeMargin, -0.1f);

		explain = TextMeshBase.CreateNew("fonts/Arial 24");
		explain.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		// The width left to the right of the sprite. For example, with Width 8, the sprite x is 3
		// − 0.2 = 2.8 and its width is 1, giving 8 − 2.8 − 1 − 0.2 = 4.0.
		explain.Width = Width - sprite.transform.localPosition.x - sprite.Width - edgeMargin;
		explain.Text = item.Explanation;
		AddChild(explain);
		// The explanation's y adds its height to the sprite's baseline, and the cost line below is
		// placed at the sprite's top.
		explain.transform.localPosition = new Vector3(sprite.transform.localPosition.x + sprite.Width + edgeMargin, sprite.transform.localPosition.y + explain.Height, -0.1f);

		mana = TextMeshBase.CreateNew("fonts/Arial 24");
		mana.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		mana.Width = Width - sprite.transform.localPosition.x - sprite.Width - edgeMargin;
		// The label and ManaCost are joined with an inline formatting tag.
		mana.Text = textManager.GetText("Codex_ManaCost") + " !#b#!"+ item.ManaCost;
		// For exactly BloodPowerGlyph, the whole line is replaced by the health-cost label, with
		// no number.
		if(item.GetType() == typeof(BloodPowerGlyph)) mana.Text = textManager.GetText("Codex_HealthCost");
		AddChild(mana);
		mana.transform.localPosition = new Vector3(sprite.transform.localPosition.x + sprite.Width + edgeMargin, sprite.transform.localPosition.y + sprite.Height, -0.1f);

		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.DefaultColor = new Color(0.24f, 0.12f, 0.00f);
		name.Text = item.Name;
		AddChild(name);
		name.transform.localPosition = new Vector3(portrait.Width + edgeMargin + 0.01f, portrait.transform.localPosition.y + portrait.Height - edgeMargin, -0.1f);
	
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
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			//new symbol
			DDGameObject New = GetNewSymbol();
			portrait.AddChild(New);
			New.transform.localPosition = new Vector3(-0.2f, portrait.Height+0.2f, -0.1f);
		}
    }
}
