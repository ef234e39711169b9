/*
 * Shows a window onto a list of child objects inside a background panel, stacking them from the
 * top. It scrolls by whole items through the mouse wheel or two arrow buttons that send
 * UIScrollEvent with -1 or +1. Scroll is the single layout path: it bounds the index, sets both
 * buttons' enabled state, and positions and shows only the items in the window. Adding and
 * removing items reruns it, so callers never position items themselves.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollingGroup : InfoPanelBase
{
	protected List<DDGameObject> scrollables;

	int visibleItems;
	int scrollIndex;
	public Vector3 posOffset;
	ButtonBase scrollUpButton;
	ButtonBase scrollDownButton;
	public int Count
	{
		get { return scrollables.Count; }
	}

	public override void Update()
	{
		// A positive wheel value moves toward the start of the list (the index goes down); a
		// negative value moves toward the end.
		float wheel = Input.GetAxis("Mouse ScrollWheel");
		if (wheel != 0)
		{
			if (wheel > 0)
			{
				Scroll(-1);
			}
			else if (wheel < 0)
			{
				Scroll(1);
			}
		}
	}
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	public static ScrollingGroup CreateNew( float _width, float _height, int _visibleItems)
	{
		return CreateNew(_width, _height, _visibleItems, "textures/UI/panels/basePanel");
	}
	public static ScrollingGroup CreateNew(float _width, float _height, int _visibleItems, string _bgTexture)
	{
		GameObject oObj = new GameObject();
		ScrollingGroup oGroup = (ScrollingGroup)oObj.AddComponent(typeof(ScrollingGroup));
		oGroup.SetBackground(3, _bgTexture, new Vector4(0, 0, 32, 32), _width, _height);
		// PopulatePanel places the arrow buttons using Width and Height, so it follows
		// SetBackground here.
		oGroup.PopulatePanel();
		oGroup.visibleItems = _visibleItems;
		oGroup.RefreshPanel();

		return oGroup;
	}

	protected override void PopulatePanel()
	{
		scrollables = new List<DDGameObject>();

		scrollUpButton = ButtonBase.CreateNew(1, 1, "textures/UI/scrollUp", "textures/UI/scrollUp", "textures/UI/scrollUp"
			, new Vector4(0, 0, 30, 30));
		AddChild(scrollUpButton);
		scrollUpButton.transform.localPosition = new Vector3(Width - .8f, Height - 1, -.5f);
		scrollUpButton.AddEvent(MouseEventType.mouseClick, typeof(UIScrollEvent), new object[] { this, -1 });
		scrollUpButton.ButtonEnabled = false;

		scrollDownButton = ButtonBase.CreateNew(1, 1, "textures/UI/scrollDown", "textures/UI/scrollDown", "textures/UI/scrollDown"
			, new Vector4(0, 0, 30, 30));
		AddChild(scrollDownButton);
		scrollDownButton.transform.localPosition = new Vector3(Width - .8f, 0, -.5f);
		scrollDownButton.AddEvent(MouseEventType.mouseClick, typeof(UIScrollEvent), new object[] { this, 1 });
		scrollDownButton.ButtonEnabled = false;

		// add handler
		GameEventHandler oHandler = EventManager.GetHandlerByType(typeof(ScrollGroupHandler));
		// The handler is registered once per EventManager; later groups reuse the existing one.
		if (oHandler == null)
		{
			EventManager.AddHandler(new ScrollGroupHandler());
		}

		// initialize stuff from our parent
		posOffset = new Vector3();
		scrollIndex = 0;
	}
	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}
	public void AddScrollObject(DDGameObject _scrollable)
	{
		scrollables.Add(_scrollable);
		AddChild(_scrollable);
		Scroll(0);
	}
	public void RemoveScrollObject(DDGameObject _scrollable)
	{
		scrollables.Remove(_scrollable);
		RemoveChild(_scrollable);
		// Removing an item can leave the index past the last full window. With 5 items, 3 visible
		// and index 2, removing one makes the maximum 1. Scroll(0) only accepts in-range indices
		// and cannot pull the index back, so it is clamped here first.
		scrollIndex = Mathf.Clamp(scrollIndex, 0, Mathf.Max(0, scrollables.Count - visibleItems));
		Scroll(0);
	}
	// scroll up or down
	public void Scroll(int _amount)
	{
		int i = 0;
		// The index changes only when there are more items than visible slots and the new value
		// stays within 0 to Count - visibleItems. With 5 items and 3 visible, that range is 0 to
		// 2.
		if (visibleItems < scrollables.Count &&
			scrollIndex + _amount >= 0 && scrollIndex + _amount <= scrollables.Count - visibleItems)
		{
			scrollIndex += _amount;
		}

		// show buttons as needed
		if (scrollIndex > 0)
		{
			scrollUpButton.ButtonEnabled = true;
			scrollUpButton.MouseOut();
		}
		else
		{
			scrollUpButton.ButtonEnabled = false;
			scrollUpButton.MouseOut();
		}

		if (scrollIndex + visibleItems == scrollables.Count || scrollables.Count <= visibleItems)
		{
			scrollDownButton.ButtonEnabled = false;
			scrollDownButton.MouseOut();
		}
		else
		{
			scrollDownButton.ButtonEnabled = true;
			scrollDownButton.MouseOut();
		}

		float currPos = 0;
		foreach (DDGameObject t in scrollables)
		{
			// With equal item heights h, item i sits at Height - h*(i + 1 - scrollIndex). For
			// example, Height 6, h 1 and index 1 put item 1 at y 5, at the top, and item 3 at y 3.
			float ypos = Height - t.Height - currPos + scrollIndex * t.Height;
			currPos += t.Height;
			t.transform.localPosition = new Vector3(0, ypos, -.2f) + posOffset;
			t.Visible = false;
			if (i >= scrollIndex && i - scrollIndex < visibleItems)
			{
				t.Visible = true;
			}
			else
			{
				// we put it off screen for its collision events
				t.transform.localPosition = new Vector3(0, 0, 5f);
			}
			i++;
		}
	}
	public void ClearScrollObjects()
	{
		foreach (DDGameObject t in scrollables)
		{
			// Items are destroyed rather than just detached, so they cannot be reused after
			// clearing.
			t.Destroy();
		}

		scrollables.Clear();
		scrollIndex = 0;
	}
}
