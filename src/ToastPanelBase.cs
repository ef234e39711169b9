/*
 * Base for toasts that slide vertically toward a target y and can show a queue of child info
 * panels. SetTarget starts a six-second ease, and Update moves the panel each frame while keeping
 * it centred on x = 13. Action swaps in the next child panel or, when none remain, queues the
 * toast's removal. SetToDestroy sends the toast up past y = 21, where Update destroys it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastPanelBase : InfoPanelBase {

	protected float currentTime;
	protected float targetTime;

	protected float targetYpos;

	public float TargetYPos {
		get { return targetYpos; }
	}

	protected List<ToastInfoPanelBase> childPanels;
	protected ToastInfoPanelBase visibleChild;

	public ToastInfoPanelBase InfoPanel {
		get { return visibleChild; }
	}

	protected bool markedForDeath;

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
		name = "ToastPanel";
	}

	protected override void PopulatePanel() {
		// Starts at y = -20, equal to its target, so the panel stays still until SetTarget is
		// called.
		transform.position = new Vector3(0, -20f, -10f);
		targetYpos = -20f;
	}

	public override void PlayerInteract() {
		base.PlayerInteract();
		Destroy();
	}

	public void Update() {
		if (markedForDeath) {
			if (transform.position.y > 21f) {
				Destroy();
			}
		}

		if (transform.position.y != targetYpos) {

			// The lerp fraction is currentTime / targetTime, applied to the remaining distance
			// each frame, so motion eases out. At 3 of 6 seconds, it closes half the gap left.
			// Once the time is reached, the panel snaps to the target.
			currentTime += Time.deltaTime;
			float yPos = transform.position.y;
			if (currentTime < targetTime) {
				 yPos = Mathf.Lerp(yPos, targetYpos, 1 / (targetTime / currentTime));	
			}

			if (currentTime >= targetTime) {
				yPos = targetYpos;
			}

			transform.position = new Vector3(13f - Width/2f, yPos, transform.position.z);
		}
	}

	public void SetTarget(float _targetYPos) {
		targetYpos = _targetYPos;
		targetTime = 6;
		currentTime = 0;
	}

	public virtual void Action() {
		// Proceeds only when the toast is less than one unit above its target.
		if (transform.position.y - targetYpos < 1f) {

			if (visibleChild != null) {
				childPanels.Remove(visibleChild);
				visibleChild.Destroy();
			}

			if (childPanels.Count > 0) {

				// The next child is placed already at its target near the top right. With
				// orthographicSize 10, its centre is at (19.45, 19.45), so it does not slide.
				visibleChild = childPanels[0];
				visibleChild.transform.position = new Vector3((2f*Camera.main.orthographicSize-0.55f) - visibleChild.Width/2f, Camera.main.orthographicSize*2f-0.55f-visibleChild.Height/2f, -15f);
				visibleChild.SetTarget(Camera.main.orthographicSize*2f-0.55f-visibleChild.Height/2f);
			} else {
				EventManager.AddEvent(new UIToastRemoveEvent(this));
			}
		}
	}

	public void SetToDestroy() {
		SetTarget(25f);
		markedForDeath = true;
	}
}
