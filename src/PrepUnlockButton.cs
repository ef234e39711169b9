/*
 * Creates a 1.34-unit square button on a blank sprite that carries the click collider, with
 * overlay behaviour inherited from PrepOverlayButton.
 */
using UnityEngine;

public class PrepUnlockButton : PrepOverlayButton
{
	public PrepUnlockButton()
		: base()
	{
	}

	// create new button
	public static PrepUnlockButton CreateNew()
	{
		PrepUnlockButton oButton = (PrepUnlockButton)(new GameObject("BaseButton")).AddComponent(typeof(PrepUnlockButton));
		oButton.currentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 40, 40, 1.34f, 1.34f);
		oButton.AddChild(oButton.currentSprite);
		oButton.Width = 1.34f;
		oButton.Height = 1.34f;
		ButtonAttach oAttach = (ButtonAttach)oButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		oButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		oAttach.Button = oButton;
		oButton.currentSprite.transform.localPosition = new Vector3(0, 0, 0);

		return oButton;
	}
	/// <summary>
	/// Left empty so that state changes never swap the blank sprite out.
	/// </summary>
	protected override void SwitchOutSprite(SpriteBase _sprite)
	{
	}
}
