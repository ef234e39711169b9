/*
 * Holds one protected portrait sprite field and an empty constructor.
 */
using UnityEngine;

public class PlayerPortrait : DDGameObject 
{
	protected SpriteBase portraitSprite;

	public PlayerPortrait()
	{
	}
}
