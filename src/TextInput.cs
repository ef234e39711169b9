using UnityEngine;

//Text box that recieves input from the keyboard
public class TextInput : TextButton {

	protected bool isEnabled;   //Is this text box active?
	public bool keyHeld;        //Is a key currently down?
	public bool mouseOver;      //Is mouse over this box?
	public bool blinkOn;        //Is the blink for the cursor currently on?
	public float delDelay;      //How long to wait between character removals
	public float delTime;       //Counter for the time between character removals
	public float blinkTime;     //Time counter for cursor blink
	public float blinkDelay;    //How long to blink cursor for
	public int maxChars;        //Maximum length of the text

	public override void Update() {
		
		if (isEnabled) {
			//If mouse clicks anywhere not over this box, turn it off
			if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) {
				if(!mouseOver)
					isEnabled = false;
			}
			//If some input has been recieved, go through each byte until a valid character is found
			//and add the most recent one to the end of the box
			if (Input.inputString.Length > 0) {
				for (int i = 0; i < Input.inputString.Length; i++) {
					if (!char.IsControl(Input.inputString[i])) {
						//If cursor is being shown, add char to end of string but before the cursor
						if(blinkOn) {
							// With the cursor showing, the text is one char longer than the user's
							// text, so "<= maxChars" still caps user text at maxChars.
							if(Text.Length <= maxChars)
								Text = Text.Insert(Text.Length-1, Input.inputString[i] + string.Empty);
						} else {
							if(Text.Length+1 <= maxChars)
								Text += Input.inputString[i];
						}
					}					
				}
			}
			//Handle backspace keypress
			if (Input.GetKey(KeyCode.Backspace)) {
				//If the timer has just been started (e.g. the key has recently been pressed)
				if(delTime == 0) {
					//If cursor is on, remove the last character and the cursor
					if(blinkOn) {
						// Removes the last typed char and the cursor, then puts the cursor back;
						// Max guards the empty case.
						Text = textMesh.Text.Substring(0, Mathf.Max(Text.Length-2, 0));
						Text += "|";
					} else { //If not, remove the last character
						// Without a cursor only the last char goes; Max keeps an empty text empty.
						Text = textMesh.Text.Substring(0, Mathf.Max(Text.Length-1, 0));                    
					}
				}
				//Update timer
				delTime += Time.deltaTime;
				//If key has been held for awhile, make it remove things at an increased rate
				if(keyHeld)
					if(delTime>=delDelay/6) 
						delTime = 0;                    
				//If it has been long enough, remove a char and reset
				if(delTime>=delDelay){
					// Resetting to zero makes the next held frame delete again; once keyHeld is
					// set, deletes repeat every delDelay/6, e.g. 0.05s with the 0.3s default.
					delTime = 0;
					keyHeld = true;
				}
			} else { //If not holding backspace, reset the counter
				// Releasing backspace clears the repeat, so the next press deletes at once and
				// waits the full delDelay.
				delTime = 0;
				keyHeld = false;
			}
			//Update blink timer
			blinkTime += Time.deltaTime;
			//Toggle the cursor
			if(blinkTime > blinkDelay) {
				// The cursor is always the last char while blinkOn is true, so stripping one char
				// removes just it.
				if(blinkOn)
					Text = Text.Substring(0, Text.Length-1);                
				else
					Text = Text + "|";
				// blinkOn must flip together with the text change, or GetText and backspace would
				// strip a real char.
				blinkOn = !blinkOn;
				blinkTime = 0;
			}
		} else {
			//Get rid of cursor if not active
			if(blinkOn) {
				blinkOn = false;          
				// Clear the flag and strip the cursor here so the inactive box never keeps a "|".
				Text = Text.Substring(0, Text.Length-1);
			}
		}     
	}

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();

		//Initialize all variables
		delDelay = 0.3f;
		delTime = 0;
		blinkOn = false;
		blinkTime = 0;
		// 0.6s per blink phase; delDelay 0.3s is the first repeat wait for backspace.
		blinkDelay =0.6f;
	}

	public static TextInput CreateNew(float _width, float _height, string _text, int _maxChars) {
		return CreateNew(_width, _height, _text, _maxChars, "fonts/Arial 32");
	}

	public static TextInput CreateNew(float _width, float _height, string _text, int _maxChars, string _fontPath) {
		//Create the gameobject and the component
		GameObject newobject = new GameObject("TextInput");
		// maxChars is set before Text so typing limits apply from the first frame.
		TextInput comp = (TextInput)newobject.AddComponent(typeof(TextInput));
		//Set the max size
		comp.maxChars = _maxChars;

		//Setup all of the borders and the background
		comp.normalTexture = "textures/UI/buttons/buttonFrame";
		comp.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		comp.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		comp.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";

		comp.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(comp.normalTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		comp.AddChild(comp.normalSprite);
		comp.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		comp.normalSprite.Visible = false;

		comp.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(comp.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		comp.AddChild(comp.mouseOverSprite);
		comp.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		comp.mouseOverSprite.Visible = false;

		comp.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(comp.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		comp.AddChild(comp.clickedSprite);
		comp.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		comp.clickedSprite.Visible = false;

		comp.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(comp.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		comp.AddChild(comp.disabledSprite);
		comp.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		comp.disabledSprite.Visible = false;

		comp.currentSprite = comp.normalSprite;

		//Add a buttonattach component so that the EventManager can see clicks on this button
		ButtonAttach attach = (ButtonAttach)comp.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		//Add a boxcollider to make mouse interaction possible
		comp.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		//Set the button value of the ButtonAttach component to this TextInput
		attach.Button = comp;

		//Set up the text component
		comp.textMesh = TextMeshBase.CreateNew(_fontPath);
		comp.AddChild(comp.textMesh);
		comp.Text = _text;
		comp.width = _width;
		comp.height = _height;

		comp.PositionText();

		comp.ButtonEnabled = true;      

		return comp;
	}

	//Position the text in the upper left of the box
	protected override void PositionText() {
		// Centers the text vertically: y = height/2 + textHeight/2, e.g. height 2, text 1 gives
		// 1.5.
		textMesh.transform.localPosition = new Vector3(0.25f, height - (height/2 - textMesh.Height/2), -1);
	}

	//Make this box accept input when the mouse is clicked on it
	public override void MouseDown() {
		isEnabled = true;
	}

	//Keep track of whether the mouse is over this box or not
	public override void MouseOver() {
		base.MouseOver();
		mouseOver = true;
	}
	public override void MouseOut() {
		base.MouseOut();
		mouseOver = false;
	}
	//Return the most recent version of the text, without the trailing cursor
	public string GetText() {
		// Strip the cursor so callers get only what the user typed.
		if(blinkOn)
			return text.Substring(0, text.Length-1);
		return text;
	}
}
