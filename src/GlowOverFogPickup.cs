/*
 * An invisible pickup that raises GlowPickupEvent and carries a tutorial highlight effect as a
 * child of a blank, transparent, hidden sprite.
 */
using UnityEngine;

public class GlowOverFogPickup : PickupBase
{
	public GlowOverFogPickup()
	{
		pickupEventType = typeof(GlowPickupEvent);
		depthPriority = 10;
		Setup();
	}

	protected override void SetupGraphic()
	{
		graphic = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
		graphic.SetColor(new Color(0f,0f,0f,0f));
		graphic.Visible = false;
		AnimParticlesMesh tutorialHighlight = AnimTutorialHighlight.CreateNew(1f,1f);
		graphic.AddChild(tutorialHighlight);
		// The highlight sits at z -3 relative to its parent, while the under-fog variant uses z 0.
		tutorialHighlight.transform.localPosition = new Vector3(0f,0f,-3f);
	}

	public override string ToString()
	{
		return "glow bitches!";
	}

}
