/*
 * A clickable button that owns up to four state sprites (normal, mouse-over, clicked, disabled) as
 * children, with currentSprite being the one shown. Each state method swaps in its state sprite,
 * or tints the current sprite when that state has none. Mouse events are stored as event types
 * plus constructor arguments per MouseEventType, and FireEvent builds them by reflection and
 * queues them on EventManager, with real and simulated events kept apart. The CreateNew factories
 * build the GameObject, attach the sprites and add a ButtonAttach plus a collider, which feeds
 * mouse input back into FireEvent and the state methods. SetupDDGameObject must run before any
 * event method, because it creates the dictionaries.
 */
using UnityEngine; 
using System.Collections.Generic;

public class ButtonBase : DDGameObject 
{
	//button events, probably won't use it much on crippled platforms but is included here for completeness
	protected Dictionary<MouseEventType, List<System.Type>> eventTypes;
	/// <summary>
	/// The type and argument dictionaries are parallel: index i in the type list for an event
	/// matches index i in its argument list, and the add and remove methods keep both aligned.
	/// </summary>
	protected Dictionary<MouseEventType, List<System.Type>> simulatedEventTypes;
	protected Dictionary<MouseEventType, List<object[]>> eventArgs;
	protected Dictionary<MouseEventType, List<object[]>> simulatedEventArgs;

	protected bool buttonEnabled = true;
	protected string tooltip = string.Empty;

    protected string normalTexture;
    protected string mouseOverTexture;
    protected string clickedTexture;
    protected string disabledTexture;

	public SpriteBase currentSprite;
	public SpriteBase normalSprite;
	public SpriteBase mouseOverSprite;
	public SpriteBase clickedSprite;
	public SpriteBase disabledSprite;

    protected AnimParticlesMesh glow;

    //color of button, reapplied when ButtonEnabled is set
    protected Color color = Color.white;

	protected ToolTipVDock toolTipVDock = ToolTipVDock.None;
	protected ToolTipHDock toolTipHDock = ToolTipHDock.None;

	public string ToolTip {
		get {return tooltip;} 
		set {tooltip = value;}
	}
	
	public ToolTipVDock ToolTipVerticalDock {
		get { return toolTipVDock; }
		set { toolTipVDock = value; }
	}
	public ToolTipHDock ToolTipHorizontalDock {
		get { return toolTipHDock; }
		set { toolTipHDock = value; }
	}

	// Specifies whether the button this class is attached to can be clicked.
	public virtual bool ButtonEnabled {
		get {return buttonEnabled;}
		set
		{
			buttonEnabled = value;
			// The setter refreshes the look at once, so changing the state never waits for mouse
			// input.
			if (!buttonEnabled) LookDisabled();
			else LookEnabled();
		}
	}
	
	public Color Color {
		set {
			color = value;
			// Tints the current sprite, then reassigns ButtonEnabled to rerun LookEnabled or
			// LookDisabled. A disabled button without a disabled sprite is therefore tinted gray
			// again.
			currentSprite.SetColor(color);

			//force update of colors
			ButtonEnabled = buttonEnabled;
		}
	}

	// Specifies if the object should be visible on game window
	public override bool Visible {
		get {return base.Visible;}
		set { 
			// After the base setter runs, every state sprite other than currentSprite is hidden,
			// so at most the current one stays shown.
			base.Visible = value;
			if (normalSprite != null &&
				normalSprite != currentSprite) normalSprite.Visible = false;
			if (mouseOverSprite != null &&
				mouseOverSprite != currentSprite) mouseOverSprite.Visible = false;
			if (clickedSprite != null &&
				clickedSprite != currentSprite) clickedSprite.Visible = false;
			if (disabledSprite != null &&
				disabledSprite != currentSprite) disabledSprite.Visible = false;
		}
	}

	public virtual bool CanDoubleClick
	{
		get
		{
			// True only when at least one double-click event is registered; simulated events are
			// not counted, and a key left empty by ClearAllEvents gives false.
			if (!eventTypes.ContainsKey(MouseEventType.mouseDoubleClick)) return false;
			if (eventTypes[MouseEventType.mouseDoubleClick].Count == 0) return false;
			return true;
		}
	}

	protected override void SetupDDGameObject () {

		//create event storage for the button
		eventTypes = new Dictionary<MouseEventType, List<System.Type>>(4);
        eventArgs = new Dictionary<MouseEventType, List<object[]>>(4);
		simulatedEventTypes = new Dictionary<MouseEventType, List<System.Type>>(4);
        simulatedEventArgs = new Dictionary<MouseEventType, List<object[]>>(4);
	}

	public void AddEvent(MouseEventType _mouseEvent, System.Type _eventType, params object[] _arguments)
	{
		// Both lists are created together, so the two dictionaries always share the same keys.
		if (!eventTypes.ContainsKey(_mouseEvent))
		{
			eventTypes.Add(_mouseEvent, new List<System.Type>());
			eventArgs.Add(_mouseEvent, new List<object[]>());
		}
		// Calling this with no arguments stores an empty array, and FireEvent then looks for a
		// parameterless constructor.
		eventTypes[_mouseEvent].Add(_eventType);
		eventArgs[_mouseEvent].Add(_arguments);
	}

	public void AddSimulatedEvent(MouseEventType _mouseEvent, System.Type _eventType, object[] _arguments)
	{
		if (!simulatedEventTypes.ContainsKey(_mouseEvent))
		{
			simulatedEventTypes.Add(_mouseEvent, new List<System.Type>());
			simulatedEventArgs.Add(_mouseEvent, new List<object[]>());
		}
		simulatedEventTypes[_mouseEvent].Add(_eventType);
		simulatedEventArgs[_mouseEvent].Add(_arguments);
	}

	public void RemoveEvent(MouseEventType _mouseEvent, System.Type _eventType)
	{
		if (eventTypes.ContainsKey(_mouseEvent) && 
			eventTypes[_mouseEvent].Contains(_eventType))
		{
			// Only the first entry of that type is removed, so a type added twice needs two calls;
			// the argument array at the same index goes with it.
			int pos = eventTypes[_mouseEvent].IndexOf(_eventType);
			eventTypes[_mouseEvent].RemoveAt(pos);
			eventArgs[_mouseEvent].RemoveAt(pos);
		}
	}

	public void RemoveSimulatedEvent(MouseEventType _mouseEvent, System.Type _eventType)
	{
		if (simulatedEventTypes.ContainsKey(_mouseEvent) && 
			simulatedEventTypes[_mouseEvent].Contains(_eventType))
		{
			int pos = simulatedEventTypes[_mouseEvent].IndexOf(_eventType);
			simulatedEventTypes[_mouseEvent].RemoveAt(pos);
			simulatedEventArgs[_mouseEvent].RemoveAt(pos);
		}
	}

	public void ClearAllEvents()
	{
		// The lists are emptied but the keys remain, so later AddEvent calls reuse the existing
		// lists.
		foreach(MouseEventType mouseEvent in eventTypes.Keys)
		{
			eventTypes[mouseEvent].Clear();
			eventArgs[mouseEvent].Clear();
		}
		foreach(MouseEventType mouseEvent in simulatedEventTypes.Keys)
		{
			simulatedEventTypes[mouseEvent].Clear();
			simulatedEventArgs[mouseEvent].Clear();
		}
	}

	//this is used for DragAndDropFullScreenButton
	public virtual void MouseDragRelease(ButtonBase _buttonClicked) {}

	// switches the sprite to be visible and does the color ting on it
	protected virtual void SwitchOutSprite(SpriteBase _sprite)
	{
		// The outgoing sprite is hidden and pushed back to z 0.2, while the incoming one is placed
		// at z 0 and given the stored color. Nothing happens when the sprite is already current,
		// so no recolor happens then either.
		if (currentSprite != _sprite)
		{
			currentSprite.Visible = false;
			currentSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
			currentSprite = _sprite;
			currentSprite.Visible = true;
			currentSprite.transform.localPosition = new Vector3(0, 0, 0);
			currentSprite.SetColor(color);
		}
	}
	
	//-----------script events-------------------
	public virtual void MouseDown()
	{
		if (buttonEnabled)
		{
			if (clickedSprite != null) SwitchOutSprite(clickedSprite);
			else currentSprite.SetColor(color);
		}
		else
		{
			LookDisabled();
		}
	}

	public virtual void MouseOver()
	{
		if (buttonEnabled)
		{
			if (mouseOverSprite != null) SwitchOutSprite(mouseOverSprite);
			else currentSprite.SetColor(color);

			// A tooltip event is queued only when the tooltip text is non-empty, but MouseOut
			// always queues a hide event.
			if (tooltip.Length > 0) EventManager.AddEvent(new ShowMouseOverButtonEvent(tooltip, this));
		}
		else
		{
			LookDisabled();
		}
	}

	public virtual void MouseOut()
	{
		if (buttonEnabled)
			LookEnabled();
		else
			LookDisabled();

		EventManager.AddEvent(new HideMouseOverButtonEvent());
	}

	public virtual void MouseUp()
	{
		if (buttonEnabled)
		{
			// ButtonAttach calls this while the pointer is still over the button, so the release
			// returns to the mouse-over look rather than the normal one.
			if (mouseOverSprite != null) SwitchOutSprite(mouseOverSprite);
			else currentSprite.SetColor(color);
		}
		else
		{
			LookDisabled();
		}
	}
	// makes the button look disabled, using the disabled sprite if there is one
	public virtual void LookDisabled()
	{
        // Without a disabled sprite, the gray tint replaces the stored color until LookEnabled or
        // the Color setter reapplies it.
        if (disabledSprite != null) SwitchOutSprite(disabledSprite);
        else currentSprite.SetColor(Color.gray);
	}

	public virtual void LookEnabled()
	{
        if (normalSprite != null) SwitchOutSprite(normalSprite);
        else currentSprite.SetColor(color);
	}

	//Events should have the following constructor set up:
	//one or more parameters telling the event what action to take
	//always an instance of ButtonBase so the event can remove itself if need be
	public virtual void FireEvent(MouseEventType _mouseEvent)
	{
		// For each registered entry, the runtime types of its stored arguments select a public
		// constructor. For example, arguments (5, this) look up a constructor taking an int and
		// this button's actual type. Every argument must be non-null, since GetType is called on
		// each, and a matching constructor must exist.
		if (eventTypes.ContainsKey(_mouseEvent))
		{
			List<System.Type> argumentTypes = new List<System.Type>();
			for (int i = 0; i < eventTypes[_mouseEvent].Count; i++)
			{
				argumentTypes.Clear();
				foreach (object arg in eventArgs[_mouseEvent][i])
				{
					argumentTypes.Add(arg.GetType());
				}
				System.Reflection.ConstructorInfo eventConstructor = eventTypes[_mouseEvent][i].GetConstructor(argumentTypes.ToArray());
				GameEvent gameEvent = (GameEvent)eventConstructor.Invoke(eventArgs[_mouseEvent][i]);
				// Built events go to AddEvent, and those from the simulated lists go to
				// AddSimulatedEvent.
				EventManager.AddEvent(gameEvent);
			}
		}
		
		if (simulatedEventTypes.ContainsKey(_mouseEvent))
		{
			List<System.Type> argumentTypes = new List<System.Type>();
			for (int i = 0; i < simulatedEventTypes[_mouseEvent].Count; i++)
			{
				argumentTypes.Clear();
				foreach (object arg in simulatedEventArgs[_mouseEvent][i])
				{
					argumentTypes.Add(arg.GetType());
				}
				System.Reflection.ConstructorInfo eventConstructor = simulatedEventTypes[_mouseEvent][i].GetConstructor(argumentTypes.ToArray());
				GameEvent gameEvent = (GameEvent)eventConstructor.Invoke(simulatedEventArgs[_mouseEvent][i]);
				EventManager.AddSimulatedEvent(gameEvent);
			}
		}
	}

	// creates a new button with the specified textures
	public static ButtonBase CreateNew(float _width, float _height, string _normalTexture, string _mouseOverTexture, string _clickedTexture, Vector4 _uvOffsets)
	{		
		SpriteBase normalSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_normalTexture, _uvOffsets, _width, _height);

		SpriteBase mouseOverSprite = null;
		// A state sprite is created only when its texture name differs from the normal one; an
		// equal name leaves that state null, so the state methods just tint the normal sprite.
		if (_mouseOverTexture != _normalTexture)
			mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_mouseOverTexture, _uvOffsets, _width, _height);
		
		SpriteBase clickedSprite = null;
		if (_clickedTexture != _normalTexture)
			clickedSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_clickedTexture, _uvOffsets, _width, _height);
		
		return ButtonBase.CreateNew(_width, _height, normalSprite, mouseOverSprite, clickedSprite);
	}
	
	// creates a button using the specified sprites
	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite = null, SpriteBase _clickedSprite = null)
	{
		// Passes no disabled sprite, so LookDisabled falls back to a gray tint.
		return CreateNew(_width, _height, _normalSprite, _mouseOverSprite, _clickedSprite, null);
	}
	
	// creates a button using the specified sprites
	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite)
	{
		// Box-collider variant: the ButtonAttach and BoxCollider go on the normal sprite's
		// GameObject, so mouse hits register on that sprite. The other state sprites sit at z 0
		// and start hidden.
		GameObject gameObject = new GameObject("BaseButton");
		ButtonBase buttonBase = (ButtonBase)gameObject.AddComponent(typeof(ButtonBase));
		
		buttonBase.normalSprite = _normalSprite;

		buttonBase.AddChild(buttonBase.normalSprite);

		if (_mouseOverSprite != null)
		{
			buttonBase.mouseOverSprite = _mouseOverSprite;
			buttonBase.AddChild(buttonBase.mouseOverSprite);
			
			buttonBase.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0);
			buttonBase.mouseOverSprite.Visible = false;
		}

		if (_clickedSprite != null)
		{
			buttonBase.clickedSprite = _clickedSprite;
			buttonBase.AddChild(buttonBase.clickedSprite);
			
			buttonBase.clickedSprite.transform.localPosition = new Vector3(0, 0, 0);
			buttonBase.clickedSprite.Visible = false;
		}

		if (_disabledSprite != null)
		{
			buttonBase.disabledSprite = _disabledSprite;
			buttonBase.AddChild(buttonBase.disabledSprite);
			
			buttonBase.disabledSprite.transform.localPosition = new Vector3(0, 0, 0);
			buttonBase.disabledSprite.Visible = false;
		}

		
		buttonBase.currentSprite = buttonBase.normalSprite;
		
		buttonBase.currentSprite.Visible = true;
		buttonBase.Width = _width;
		buttonBase.Height = _height;
		
		ButtonAttach buttonAttach = (ButtonAttach)buttonBase.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		buttonBase.currentSprite.gameObject.AddComponent(typeof(BoxCollider));

		buttonAttach.Button = buttonBase;

		buttonBase.currentSprite.transform.localPosition = new Vector3(0, 0, 0);
		
		return buttonBase;
	}

	public static ButtonBase CreateNew(float _width, float _height, Mesh _collisionMesh, SpriteBase _normalSprite, SpriteBase _mouseOverSprite = null, SpriteBase _clickedSprite = null)
	{
		return ButtonBase.CreateNew(_width, _height, _collisionMesh, _normalSprite, _mouseOverSprite, _clickedSprite, null);
	}

	/// <summary>
	/// Mesh variant: the ButtonAttach and a MeshCollider using the given mesh go on the button's
	/// own GameObject. The other state sprites are not hidden but placed at z 0.2, behind the
	/// normal sprite.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, Mesh _collisionMesh, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite)
	{
		GameObject gameObject = new GameObject("BaseButton");
		ButtonBase buttonBase = (ButtonBase)gameObject.AddComponent(typeof(ButtonBase));

		buttonBase.normalSprite = _normalSprite;
		
		buttonBase.AddChild(buttonBase.normalSprite);
		
		if (_mouseOverSprite != null)
		{
			buttonBase.mouseOverSprite = _mouseOverSprite;
			buttonBase.AddChild(buttonBase.mouseOverSprite);
			
			buttonBase.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		}
		
		if (_clickedSprite != null)
		{
			buttonBase.clickedSprite = _clickedSprite;
			buttonBase.AddChild(buttonBase.clickedSprite);
			
			buttonBase.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		}

		if (_disabledSprite != null)
		{
			buttonBase.disabledSprite = _disabledSprite;
			buttonBase.AddChild(buttonBase.disabledSprite);
			
			buttonBase.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		}

		
		buttonBase.currentSprite = buttonBase.normalSprite;

		buttonBase.Width = _width;
		buttonBase.Height = _height;

		ButtonAttach buttonAttach = (ButtonAttach)buttonBase.gameObject.AddComponent(typeof(ButtonAttach));
		MeshCollider buttonBaseCollider = (MeshCollider)buttonBase.gameObject.AddComponent(typeof(MeshCollider));
		buttonBaseCollider.sharedMesh = _collisionMesh;

		buttonAttach.Button = buttonBase;

		buttonBase.currentSprite.transform.localPosition = new Vector3(0, 0, 0);

		return buttonBase;
	}
	
	// sets the button to use the specified sprites
	public virtual void SetSprites(SpriteBase _normalSprite, SpriteBase _mouseOverSprite = null, SpriteBase _clickedSprite = null, SpriteBase _disabledSprite = null)
	{
		bool visible;
		// The normal slot changes only when the new sprite is non-null and different. The new
		// sprite inherits the old one's visibility, and currentSprite is reset to it whatever the
		// current state is.
		if (normalSprite != _normalSprite
		    && _normalSprite != null)
		{
			visible = false;
			bool hasCollider = false;
			if (normalSprite != null)
			{
				if (normalSprite.collider != null)
					hasCollider = true;
				visible = normalSprite.Visible;
				RemoveChild(normalSprite);
				normalSprite.Destroy();
			}
			
			normalSprite = _normalSprite;
			AddChild(normalSprite);
			normalSprite.transform.localPosition = new Vector3(0, 0, 0);
			normalSprite.Visible = visible;
		
			currentSprite = normalSprite;
			// The old sprite's collider and ButtonAttach lived on the sprite just destroyed, so
			// new ones are added to the replacement.
			if (hasCollider)
			{
				ButtonAttach buttonAttach = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
				currentSprite.gameObject.AddComponent(typeof(BoxCollider));
				
				buttonAttach.Button = this;				
			}
		}
		
		// Null is allowed here and removes the sprite. If the removed sprite was current, the
		// replacement, or otherwise the normal sprite, becomes current and takes its visibility.
		if (mouseOverSprite != _mouseOverSprite)
		{
			visible = false;
			if (mouseOverSprite != null)
			{
				visible = mouseOverSprite.Visible;
				if (currentSprite == mouseOverSprite)
				{
					currentSprite = _mouseOverSprite != null ? _mouseOverSprite : normalSprite;
					currentSprite.Visible = visible;
				}
				RemoveChild(mouseOverSprite);
				mouseOverSprite.Destroy();
			}

			mouseOverSprite = _mouseOverSprite;
			if (mouseOverSprite != null)
			{
				AddChild(mouseOverSprite);
				mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0);
				mouseOverSprite.Visible = visible;
			}
		}
		
		if (clickedSprite != _clickedSprite)
		{
			visible = false;
			if (clickedSprite != null)
			{
				visible = clickedSprite.Visible;
				if (currentSprite == clickedSprite)
				{
					currentSprite = _clickedSprite != null ? _clickedSprite : normalSprite;
					currentSprite.Visible = visible;
				}
				RemoveChild(clickedSprite);
				clickedSprite.Destroy();
			}
			
			clickedSprite = _clickedSprite;
			if (clickedSprite != null)
			{
				AddChild(clickedSprite);
				clickedSprite.transform.localPosition = new Vector3(0, 0, 0);
				clickedSprite.Visible = visible;
			}
		}

		if (disabledSprite != _disabledSprite)
		{
			visible = false;
			if (disabledSprite != null)
			{
				visible = disabledSprite.Visible;
				if (currentSprite == disabledSprite)
				{
					currentSprite = _disabledSprite != null ? _disabledSprite : normalSprite;
					currentSprite.Visible = visible;
				}
				RemoveChild(disabledSprite);
				disabledSprite.Destroy();
			}
			
			disabledSprite = _disabledSprite;
			if (disabledSprite != null)
			{
				AddChild(disabledSprite);
				disabledSprite.transform.localPosition = new Vector3(0, 0, 0);
				disabledSprite.Visible = visible;
			}
		}

	}
	
	public override void Destroy()
	{
		// The event storage is emptied before the base teardown.
		eventArgs.Clear();
        eventTypes.Clear();
        simulatedEventArgs.Clear();
        simulatedEventTypes.Clear();
		
		base.Destroy();
	}

	// Sets whether the button glows
	public virtual void SetGlow(bool _glow)
	{
		if (_glow)
		{
			// Created only once, sized to the button and placed at z -0.1 so it sits in front of
			// the state sprites.
			if (glow == null)
			{
				glow = AnimTutorialHighlight.CreateNew(Width, Height);
				AddChild(glow);
				glow.transform.localPosition = new Vector3(0, 0, -0.1f);
			}
		}
		else
		{
			// Passing false destroys an existing glow.
			if (glow != null)
			{
				glow.Destroy();
			}
		}
	}

}
