/*
 * Adds an on/off state to the base button. It keeps its own toggle sprites and a second set of
 * event handlers keyed by toggledOn or toggledOff, separate from the base mouse-event handlers. A
 * click posts the base handlers for that mouse event and then flips the state through
 * FireEvent(MouseEventToggles), which posts the handlers for the new state and redraws the button.
 * Mouse-over, mouse-up and mouse-out choose the toggle sprites while the button is on.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToggleButton: ButtonBase 
{
	protected bool toggledOn;
	protected string toggleTexture;
	protected SpriteBase toggleSprite;
	protected SpriteBase mouseOverToggleSprite;
	
	/// <summary>
	/// Parallel per-state lists: entry i of toggleTypes is the event type to construct and entry i
	/// of toggleArgs the arguments passed to it.
	/// </summary>
	protected Dictionary<MouseEventToggles, List<System.Type>> toggleTypes;
	protected Dictionary<MouseEventToggles, List<object[]>> toggleArgs;
	
	public ToggleButton() 
	{
	}
	
	public bool ToggledOn
	{
		get { return toggledOn; }
		set { toggledOn = value; }
	}
	
	public override bool Visible
	{
		get { return base.Visible; }
		set 
		{		
			base.Visible = value;

			// After the base sets visibility, toggle sprites that are not the current one are
			// hidden, so only the shown sprite appears.
			if (toggleSprite != null && toggleSprite != currentSprite) {
				toggleSprite.Visible = false;
			}

			if (mouseOverToggleSprite != null && mouseOverToggleSprite != currentSprite) {
				mouseOverToggleSprite.Visible = false;
			}
		}
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		toggledOn = false;
		// Capacity 2 fits the toggledOn and toggledOff keys used here.
		toggleTypes = new Dictionary<MouseEventToggles, List<System.Type>>(2);

		toggleArgs = new Dictionary<MouseEventToggles, List<object[]>>(2);
	}
	
	public static ToggleButton CreateNew(float _width, float _height, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
	{
		GameObject newButtonObject = new GameObject("ToggleButton");
		ToggleButton newButton = (ToggleButton)newButtonObject.AddComponent(typeof(ToggleButton));
		
		newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newButton.AddChild(newButton.normalSprite);
		newButton.normalSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		newButton.AddChild(newButton.mouseOverSprite);
		newButton.mouseOverSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		newButton.AddChild(newButton.clickedSprite);
		newButton.clickedSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newButton.AddChild(newButton.toggleSprite);
		newButton.toggleSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);

		// Uses _toggleTexture as well, so hovering over a button that is on shows the same texture
		// as the plain on state.
		newButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newButton.AddChild(newButton.mouseOverToggleSprite);
		newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.currentSprite = newButton.normalSprite;
		
		// The collider and ButtonAttach go on the normal sprite's GameObject, which is the current
		// sprite at this point.
		ButtonAttach newButtonAttach = (ButtonAttach)newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		newButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		newButtonAttach.Button = newButton;
		
		newButton.width = _width;
		newButton.height = _height;
		
		return newButton;
	}
	
	/// <summary>
	/// Same as the other CreateNew, except that the click target gets a MeshCollider built from
	/// _collisionMesh instead of a BoxCollider.
	/// </summary>
	public static ToggleButton CreateNew(float _width, float _height, Mesh _collisionMesh, int _normalTexture, int _toggleTexture, int _mouseOverTexture, int _clickedTexture)
	{
		GameObject newButtonObject = new GameObject("ToggleButton");
		ToggleButton newButton = (ToggleButton)newButtonObject.AddComponent(typeof(ToggleButton));
		
		newButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_normalTexture, _width, _height);
		newButton.AddChild(newButton.normalSprite);
		newButton.normalSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_mouseOverTexture, _width, _height);
		newButton.AddChild(newButton.mouseOverSprite);
		newButton.mouseOverSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.clickedSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_clickedTexture, _width, _height);
		newButton.AddChild(newButton.clickedSprite);
		newButton.clickedSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.toggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newButton.AddChild(newButton.toggleSprite);
		newButton.toggleSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.mouseOverToggleSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_toggleTexture, _width, _height);
		newButton.AddChild(newButton.mouseOverToggleSprite);
		newButton.mouseOverToggleSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
		
		newButton.currentSprite = newButton.normalSprite;

		ButtonAttach newButtonAttach = (ButtonAttach)newButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		MeshCollider collisionMesh = (MeshCollider)newButton.currentSprite.gameObject.AddComponent(typeof(MeshCollider));
		collisionMesh.sharedMesh = _collisionMesh;
		newButtonAttach.Button = newButton;
		
		newButton.width = _width;
		newButton.height = _height;
		
		return newButton;
	}
	
	public void AddEvent(MouseEventToggles _mouseEvent, System.Type _eventType, params object[] _arguments)
	{	
		// Both dictionaries gain a key together, keeping the lists parallel; the same type may be
		// added more than once.
		if(!toggleTypes.ContainsKey(_mouseEvent))
		{
			toggleTypes.Add(_mouseEvent, new List<System.Type>());
			toggleArgs.Add(_mouseEvent, new List<object[]>());
		}
		toggleTypes[_mouseEvent].Add(_eventType);
		toggleArgs[_mouseEvent].Add(_arguments);
	}
	
	public void RemoveEvent(MouseEventToggles _mouseEvent, System.Type _eventType)
	{
		if(toggleTypes.ContainsKey(_mouseEvent))
		{
			// Removes only the first handler of this type, along with the argument array at the
			// same index.
			int typeIndex = toggleTypes[_mouseEvent].IndexOf(_eventType);
			toggleTypes[_mouseEvent].RemoveAt(typeIndex);
			toggleArgs[_mouseEvent].RemoveAt(typeIndex);
		}
	}
	
	public override void FireEvent(MouseEventType _mouseEvent)
	{
		////Create a copy of the event for each event handler
		if(eventTypes.ContainsKey(_mouseEvent))
		{
			// Each handler's constructor is looked up from the runtime types of its stored
			// arguments, so an event type needs a constructor with exactly those parameter types.
			List<System.Type> argumentTypes = new List<System.Type>();
			
			for(int i = 0; i < eventTypes[_mouseEvent].Count; i++)
			{
				argumentTypes.Clear();
				foreach(object o in eventArgs[_mouseEvent][i])
				{
					argumentTypes.Add(o.GetType());
				}
				System.Reflection.ConstructorInfo ci = eventTypes[_mouseEvent][i].GetConstructor(argumentTypes.ToArray());
				GameEvent newEvent = (GameEvent)ci.Invoke(eventArgs[_mouseEvent][i]);

				EventManager.AddEvent(newEvent);
			}
		}
		
		// A click flips the state only after the plain click handlers have been posted.
		if (_mouseEvent == MouseEventType.mouseClick)
		{
			if (toggledOn)
			{
				FireEvent(MouseEventToggles.toggledOff);
			}
			else
			{
				FireEvent(MouseEventToggles.toggledOn);
			}
		}
	}
	
	public virtual void FireEvent(MouseEventToggles _mouseEvent)
	{		
		// Any value other than toggledOn counts as off.
		if(_mouseEvent == MouseEventToggles.toggledOn)
		{
			toggledOn = true;	
		}else{
			toggledOn = false;
		}
		
		////Create a copy of the event for each event handler
		if(toggleTypes.ContainsKey(_mouseEvent))
		{
			for(int i = 0; i < toggleTypes[_mouseEvent].Count; i++)
			{
				// Takes the first public constructor, so toggle event types should have one
				// constructor that takes the stored arguments.
				System.Reflection.ConstructorInfo[] ci = toggleTypes[_mouseEvent][i].GetConstructors();
				GameEvent newEvent = (GameEvent)ci[0].Invoke( toggleArgs[_mouseEvent][i] );
				
				EventManager.AddEvent(newEvent);
			}
		}

		// Redraws for the new state: MouseOut picks the on or off sprite, while a disabled button
		// takes its disabled look.
		if(ButtonEnabled)
		{
			MouseOut();	
		}else{
			LookDisabled();
		}
	}
	
	public override void MouseOver()
	{
		base.MouseOver();

		// While the button is on, the base hover sprite is replaced by the on-state hover sprite.
		if (toggledOn && mouseOverToggleSprite !=null)
		{
			SwitchOutSprite(mouseOverToggleSprite);
		}
	}
	
	public override void MouseUp()
	{
		base.MouseUp();

		// Same swap after mouse-up, so a button that is on keeps its on-state hover sprite.
		if (toggledOn && mouseOverToggleSprite !=null)
		{
			SwitchOutSprite(mouseOverToggleSprite);
		}
	}
	
	public override void MouseOut()
	{
		// Does not call the base; it picks the toggle or normal sprite, clears any tint and posts
		// an event to hide the hover info.
		if(toggledOn)
		{
			if(toggleSprite != null)
			{
				SwitchOutSprite(toggleSprite);
			}
		}
		else if (normalSprite != null)
		{
			SwitchOutSprite(normalSprite);	
		}
		
		if(currentSprite != null)
		{
			currentSprite.SetColor(Color.white);
		}

		EventManager.AddEvent(new HideMouseOverButtonEvent());
	}
}
