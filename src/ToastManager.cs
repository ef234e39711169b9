/*
 * Keeps a queue of toast panels, lays out the first three vertically and registers the front toast
 * as a popup panel. Any key press runs the front toast's Action, and each add, remove or action
 * re-lays out the queue.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastManager : MonoBehaviour
{
	protected TextManager textManager;

	protected List<ToastPanelBase> toastQueue;
	public bool ShowingToasts
	{
		get
		{
			if(toastQueue.Count > 0) { return true; }
			return false;
		}
	}

	protected InfoPanelBase blockerPanel;

	void Awake()
	{
		EventManager.AddHandler(new ToggleGroupHandler());
		EventManager.AddHandler(new MouseOverHandler());
		toastQueue = new List<ToastPanelBase>();
	}

	void Update()
	{
		if(Input.anyKeyDown)
		{
			if(toastQueue.Count > 0)
			{
				ToastAction(toastQueue[0]);
			}
		}
	}

	public void AddToastToQueue(ToastPanelBase _toastPanel)
	{
		toastQueue.Add(_toastPanel);
		ReorderToasts();
	}

	public void RemoveToastFromQueue(ToastPanelBase _toastPanel)
	{
		toastQueue.Remove(_toastPanel);
		_toastPanel.SetToDestroy();

		ReorderToasts();
	}

	public void ToastAction(ToastPanelBase _toastPanel)
	{
		_toastPanel.Action();
		ReorderToasts();
	}

	private void ReorderToasts()
	{
		// Only the first three toasts get targets; later ones keep theirs until they move up the
		// queue.
		int maxToasts = 3;
		int toastCount = Mathf.Min(maxToasts, toastQueue.Count);

		float fullHeight = 0;

		for(int i=0; i<toastCount; i++)
		{
			fullHeight += toastQueue[i].Height;
		}

		fullHeight += toastCount - 1;

		float totalHeight = 0;
		for(int i=0; i<toastCount; i++)
		{
			// Gaps are one unit each; e.g. one toast of height 4 gives fullHeight 4 and target 20
			// - (10 - 2) - 4 = 8, and each next toast sits its height plus 1 lower.
			toastQueue[i].SetTarget(20f - (10f - fullHeight/2f) - toastQueue[i].Height - totalHeight);
			totalHeight += toastQueue[i].Height + 1;
		}


		if(toastCount > 0)
		{
			if(toastQueue[0].InfoPanel != null)
			{
				// Fit the toast just above the info panel, with minimum padding
				toastQueue[0].SetTarget(toastQueue[0].InfoPanel.transform.position.y + toastQueue[0].InfoPanel.Height + 1);
			}

			// Registration is requested only for the front toast, and only while it reports itself
			// unregistered.
			if(!toastQueue[0].Registered)
			{
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(toastQueue[0]));
			}
		}
	}
}
