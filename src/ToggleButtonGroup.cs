/*
 * Makes a set of toggle buttons behave like radio buttons. AddButton registers a
 * ToggleGroupClickEvent, carrying the group and the button, on each button's click, and
 * ToggleButtonOn switches the chosen button on and all others off. Each loop drops entries that
 * compare as null, as destroyed Unity components do, and steps the index back so the entry shifted
 * into that slot is not skipped.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToggleButtonGroup  
{
	protected List<ToggleButton> buttons;
	
	public ToggleButtonGroup()
	{
		buttons = new List<ToggleButton>();
	}

	public void AddButton(ToggleButton _button)
	{
		buttons.Add(_button);
		_button.AddEvent(MouseEventType.mouseClick, typeof(ToggleGroupClickEvent), new object[]{this, _button});
	}

	public void RemoveButton(ToggleButton _button)
	{
		buttons.Remove(_button);
		_button.RemoveEvent(MouseEventType.mouseClick, typeof(ToggleGroupClickEvent));
	}

	public void ToggleButtonOn(ToggleButton _button)
	{
		for (int i=0; i < buttons.Count ; i++) 
		{
			if(buttons[i] != null)
			{
				if (buttons[i] != _button)
				{
					buttons[i].FireEvent(MouseEventToggles.toggledOff);
				}
				else 
				{
					buttons[i].FireEvent(MouseEventToggles.toggledOn);
				}
			}else{
				buttons.RemoveAt(i);
				i--;
			}
		}
	}
	
	public void ToggleAllOff()
	{
		for (int i=0; i < buttons.Count ; i++) 
		{
			if(buttons[i] != null)
			{
				buttons[i].FireEvent(MouseEventToggles.toggledOff);
				// Also sets the flag and calls MouseOut directly, so disabled buttons, for which
				// FireEvent calls LookDisabled, still show the off sprite.
				buttons[i].ToggledOn = false;
				buttons[i].MouseOut();
			}else{
				buttons.RemoveAt(i);
				i--;
			}
		}
	}

	public void RefreshAll()
	{
		for (int i=0; i < buttons.Count ; i++) 
		{
			if(buttons[i] != null)
			{
				buttons[i].MouseOut();
			}else{
				buttons.RemoveAt(i);
				i--;
			}
		}
	}
}
