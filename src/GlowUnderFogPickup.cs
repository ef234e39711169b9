/*
 * An invisible pickup that raises GlowPickupEvent and carries a tutorial highlight at z 0 on a
 * blank, transparent, hidden sprite.
 */
using UnityEngine;

public class GlowUnderFogPickup : PickupBase
{
	public GlowUnderFogPickup()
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
		tutorialHighlight.transform.localPosition = new Vector3(0f,0f,0f);
	}

	public override string ToString()
	{
		return "glow bitches!";
	}

}
