/*
 * Turns Unity mouse callbacks on a button's collider object into calls on the linked ButtonBase:
 * each callback fires the matching mouse event and then updates the button's look, or shows it
 * disabled. Static fields are shared by every instance and record which button was pressed and
 * which one the pointer is over. That lets a release over a different button reach that button as
 * a drag release. A per-instance timer measures the time since the last click to detect double
 * clicks. Button must be assigned before any mouse callback runs, because each callback
 * dereferences it.
 */
using UnityEngine; 

public class ButtonAttach : MonoBehaviour {
	
	//buttons can access this
	private ButtonBase button;
	public ButtonBase Button {
		get { return button; }
		set { button = value; }
	}
	
	/// <summary>
	/// Set on exit and cleared on enter and release, so OnMouseDrag can tell that a press has left
	/// this button's bounds.
	/// </summary>
	private bool buttonExited; //used for drag handler
	private bool dragStarted; //true if-and-only-if a valid dragging state occured (i.e. mouse pressed and moved out of this bound)
	private static ButtonBase buttonClicked; //instance of static button handler
	public static ButtonBase ButtonClicked { 
		get { return buttonClicked; } 
	}
	/// <summary>
	/// Holds the button under the pointer, or null after an exit; OnMouseUp on the pressed button
	/// reads it to decide where the release goes.
	/// </summary>
	private static ButtonBase buttonEntered;
	//for double clicking
	private float timer;

	// Use this for initialization
	void Awake () {
		buttonExited = false;
		dragStarted = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Capping near 1 keeps the timer from growing without end; only the 0.5 threshold in
        // OnMouseDown matters.
        if (timer < 1)
        {
            timer += Time.deltaTime;
        }
	}
	
	void OnMouseDoubleDown()
	{
		if (button.ButtonEnabled)
		{
			buttonClicked = button;
			button.FireEvent(MouseEventType.mouseDoubleClick);
			button.MouseDown();
		}
        else
        {
            button.LookDisabled();
        }
	}
	
	void OnMouseDown()
	{
            // A second click 0.3 s after the first sees a timer of about 0.3, which is below 0.5,
            // so it is a double click. Setting the timer to 1 makes a third quick click a single
            // click again. Buttons with no double-click events always take the single-click path.
            if (timer < 0.5f && button.CanDoubleClick)
            {
                OnMouseDoubleDown();
                timer = 1.0f;
            }
            else
            {
                if (button.ButtonEnabled)
                {
                    buttonClicked = button;
                    button.FireEvent(MouseEventType.mouseClick);
                    button.MouseDown();
                }
                else
                {
                    button.LookDisabled();
                }

                // Restarting at zero opens the 0.5 s window for a following double click.
                timer = 0;
            }
	}
	
	void OnMouseEnter()
	{
		buttonEntered = button;
		buttonExited = false;
		button.FireEvent(MouseEventType.mouseOver);
		if (button.ButtonEnabled)
        {
			button.MouseOver();
        }
		else
        {
			button.LookDisabled();
        }
	}
	
	void OnMouseExit()
	{
		buttonEntered = null;
		buttonExited = true;
		button.FireEvent(MouseEventType.mouseOut);
		if (button.ButtonEnabled)
        {
			button.MouseOut();
        }
		else
        {
			button.LookDisabled();
        }
	}
	
	void OnMouseUp()
	{
		buttonExited = false;
		dragStarted = false;
		
		if (button.ButtonEnabled)
		{
			// If the pointer is still over the pressed button, this is a normal release. If it is
			// over another button, that button gets the drag release with the pressed button as
			// its argument. Over nothing, no event fires.
			if (buttonEntered == button)
			{
				button.FireEvent(MouseEventType.mouseRelease);
				button.MouseUp();
			}
			else if (buttonEntered != null)
			{
				buttonEntered.FireEvent(MouseEventType.mouseDragRelease);
				buttonEntered.MouseDragRelease(button);
				buttonEntered.MouseUp();
			}
			buttonClicked = null;
		}
		else
        {
			button.LookDisabled();
        }
	}
	
	void OnMouseDrag()
	{
		// dragStarted latches, so drag events keep firing even after the pointer re-enters; only
		// OnMouseUp resets it.
		if (button.ButtonEnabled && buttonExited) {
			dragStarted = true;
		}
		
		if (button.ButtonEnabled && dragStarted)
        {
			button.FireEvent(MouseEventType.mouseDrag);
        }
	}
}
