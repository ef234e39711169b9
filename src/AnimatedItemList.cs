/*
 * Reveals a list of sprite buttons one at a time, laying them out left to right and wrapping into
 * rows no wider than Width. AddItem builds each button and parks it off-screen, Play starts the
 * timer, and Update places the next item every waitTime seconds, optionally posting a slice
 * animation and hit sound. Any key drops the delay to zero, and a finished list starts NextList
 * with the same delay, so lists can be chained. GetFinalHeight gives the height before playback.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimatedItemList : DDGameObject
{
	List<ButtonBase> itemList;

	List<AnimatedListAnimTypeEnum> animList;

	bool playing;
	float seperator;
	/// <summary>
	/// Tallest sprite added so far; every row uses this height, so one tall item spaces all rows.
	/// </summary>
	float rowHeight;
	float maxWidth;
	
	float waitTime;
	float currentTime;
	int currentItem;

	int currentRow;

	AnimatedItemList nextList;

	public override float Width
	{
		get{return maxWidth;}
		set{maxWidth = value;}
	}
	
	public override float Height
	{
		get{return GetFinalHeight();}
		// Height is derived from the items, so assignments are ignored.
		set{}
	}

	public AnimatedItemList NextList
	{
		get	{ return nextList; }
		set { nextList = value; }
	}

	public static AnimatedItemList CreateNew()
	{
		GameObject sprite = new GameObject();
		AnimatedItemList updatedSprite = (AnimatedItemList)sprite.AddComponent(typeof(AnimatedItemList));
		updatedSprite.itemList = new List<ButtonBase>();

		updatedSprite.animList = new List<AnimatedListAnimTypeEnum>();


		updatedSprite.playing = false;

		updatedSprite.seperator = 0.1f;
		updatedSprite.rowHeight = 0f;
		updatedSprite.currentRow = 0;

		updatedSprite.maxWidth = 20f;

		return updatedSprite;
	}

	public void AddItem(SpriteBase _sprite, string _tooltip)
	{
		AddItem (_sprite, _tooltip, AnimatedListAnimTypeEnum.none);
	}

	public void AddItem(SpriteBase _sprite, string _tooltip, AnimatedListAnimTypeEnum _animType)
	{
		ButtonBase newButton = ButtonBase.CreateNew(_sprite.Width, _sprite.Height, _sprite, null, null);
		AddChild(newButton);
		newButton.ToolTip = _tooltip;

		rowHeight = Mathf.Max (rowHeight, _sprite.Height);

		itemList.Add (newButton);
		animList.Add (_animType);
		// Stays off-screen until Update reveals it.
		newButton.transform.position = new Vector3(-100f, -100f);
	}

	public void Play()
	{
		playing = true;
		currentItem = 0;
		currentTime = 0f;
		// Delay between reveals in seconds; a key press in Update sets it to 0.
		waitTime = 0.3f;
	}
	
	public void Update()
	{
		if (playing)
		{
			if (currentItem < itemList.Count)
			{
				currentTime += Time.deltaTime;
				if (currentTime >= waitTime)
				{
					if (currentItem == 0)
					{
						itemList[currentItem].transform.localPosition = new Vector3(0f, -(rowHeight/2) - itemList[currentItem].Height/2, 0f);
					}
					else
					{
						ButtonBase leftButton = itemList[currentItem-1];
						float newX = leftButton.transform.localPosition.x + leftButton.Width + seperator;

						// With maxWidth 20, separator 0.1 and items 6 wide, x runs 0, 6.1, 12.2,
						// 18.3; the fourth item would end at 24.3, so it starts a new row at x 0.
						if (newX + itemList[currentItem].Width > maxWidth)
						{
							newX = 0f;
							currentRow ++;
						}

						// Rows step down by rowHeight plus separator: with rowHeight 2 and 2-high
						// items, row 0 sits at y -2 and row 1 at y -4.1.
						float newY = -(rowHeight/2) - itemList[currentItem].Height/2 - (currentRow * (rowHeight + seperator));
						itemList[currentItem].transform.localPosition = new Vector3 (newX, newY, 0f);
					}

					switch (animList[currentItem])
					{
						case AnimatedListAnimTypeEnum.enemy:
							EventManager.AddEvent(new AnimSliceEvent(itemList[currentItem].transform.position + new Vector3(0f, 0f, -0.5f), 0.01f));
							// After a key press waitTime is 0, so skipped items still get the
							// slice but no hit sound.
							if (waitTime > 0)
							{
								EventManager.AddEvent(new AudioEnemyHitEvent(0.01f,1));
							}
							break;
					}
					
					currentTime = 0f;
					currentItem ++;
				}
				
				if (Input.anyKey)
				{
					waitTime = 0f;
				}
			}

			if (currentItem >= itemList.Count && nextList != null)
			{
				playing = false;
				nextList.Play();
				// Must follow Play, which resets waitTime to 0.3; this carries a skip into the
				// next list.
				nextList.waitTime = waitTime;
			}
		}
	}
	
	/// <summary>
	/// Replays the wrap rule from Update, but with no item placed yet, so it can report the height
	/// before playback.
	/// </summary>
	float GetFinalHeight()
	{
		float height = rowHeight;
		float rowWidth = 0f;

		foreach (ButtonBase b in itemList)
		{
			if (rowWidth + b.Width > maxWidth)
			{
				rowWidth = 0f;
				height += seperator + rowHeight;
			}

			rowWidth += b.Width + seperator;
		}

		return height;
	}
}
