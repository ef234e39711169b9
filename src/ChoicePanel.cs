/*
 * Builds a popup message panel that holds an image, wrapped message text and a row of buttons,
 * then sizes a framed background around them and centres it. CreateNew stores the inputs and calls
 * PopulatePanel to create and attach the children. It then calls RefreshPanel to measure and lay
 * them out. PopulatePanel has to run first, because RefreshPanel reads msgText. Every button
 * closes the panel on mouse release, and the new panel is announced as a popup through the event
 * manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChoicePanel : InfoPanelBase
{
	
	public TextMeshBase msgText;
	
	public List<ButtonBase> buttons;
	
	public SpriteBase image;
	
	public ImageAlign alignment;
	/// <summary>
	/// Gap in panel units used between the frame edge, the image, the text and the buttons.
	/// </summary>
	protected float edgeMargin = 0.55f;
	public string message;
	
	public ChoicePanel()
	{}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Runs after the base setup so that Never replaces whatever RemoveOn value the base
		// assigned.
		this.RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ChoicePanel CreateNew(string _message, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment)
	{
		GameObject tObjectPanel = new GameObject();
		ChoicePanel toReturn = (ChoicePanel)tObjectPanel.AddComponent(typeof(ChoicePanel));
		
		toReturn.message = _message;
		toReturn.buttons = _buttons;
		toReturn.image = _image;
		toReturn.alignment = _alignment;
		
		// PopulatePanel creates msgText and attaches the buttons and image. RefreshPanel
		// dereferences msgText, so reversing these two calls would throw.
		toReturn.PopulatePanel();
		toReturn.RefreshPanel();
		toReturn.Visible = true;
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(toReturn)); 
		return toReturn;
	}
	
	protected override void PopulatePanel()
	{
		this.transform.position = new Vector3(5.5f, 4f, -15);

		//place the message
		msgText = TextMeshBase.CreateNew();
		msgText.DefaultColor = TextDefaultColor;
		AddChild(msgText);
		msgText.transform.localPosition = new Vector3(edgeMargin, 0.45f, -2f);
		
		//add the buttons
		foreach(ButtonBase butt in buttons)
		{
			this.AddChild(butt);
			// Adds a UIClosePanelEvent carrying this panel to each button's release, so choosing
			// any button also closes the popup.
			butt.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[]{this});
		}
		
		AddChild(image);
	}

	public override void RefreshPanel()
	{
		
		base.RefreshPanel();
		
		// Width is fixed before Text is assigned, so the Height read below reflects the text
		// wrapped at 13 units.
		msgText.Width = 13f;
		msgText.Text = message;

		Vector3 msgSize = new Vector3(msgText.Width, msgText.Height, 0);
		
		//size of the background (total panel) - scale it up from the message size
		float backgroundWidth = edgeMargin;
		
		//we want to alternate the image left and right - starting with image on the left. change this emnum to
		//specifiy otherwise 
		float widthThreshold = image.Width + msgSize.x + edgeMargin * 3;


		float backgroundHeight = Mathf.Max(msgSize.y, image.Height) + edgeMargin * 2;

		//space that the buttons will need
		if(buttons.Count > 0)
			backgroundHeight += 1.5f; //extra margin for the buttons above and below
		
		// Each entry is cast to TextButton here and again in the placement loop, so the list must
		// contain only TextButtons.
		foreach(TextButton c in buttons)
		{
			// Packs buttons into rows by running width. When a button overflows, a 1.5-unit row is
			// added and the count restarts with that button. For example, with a threshold of
			// 17.65 and buttons 6 wide: 0.55 → 7.1 → 13.65 → 20.2, which is over the limit, so a
			// new row starts at 7.1.
			backgroundWidth += edgeMargin + c.Width;
			if(backgroundWidth > widthThreshold)
			{
				backgroundHeight += 1.5f;
				backgroundWidth = edgeMargin + edgeMargin + c.Width;
			}
		}
		
		// make the panel
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128,128), widthThreshold, backgroundHeight);
		
		if(alignment == ImageAlign.left)
		{
			image.transform.localPosition = new Vector3(edgeMargin, this.Height - edgeMargin - image.Height, -1);
			msgText.transform.localPosition = image.transform.localPosition + new Vector3(image.Width + edgeMargin, image.Height, -1f);
		}

		if(alignment == ImageAlign.right)
		{
			msgText.transform.localPosition = new Vector3(edgeMargin, this.Height - edgeMargin, -1f);
			image.transform.localPosition = new Vector3(this.Width - image.Width - edgeMargin, this.Height - edgeMargin - image.Height, -1);
		}
		
		// Width and Height come from the background set above, so this centres the panel on the
		// point (10, 10).
		this.transform.position = new Vector3(10f - Width / 2, 10f - Height / 2, this.transform.position.z);
		
		//position the buttons
		Vector3 newPos = new Vector3(this.Width, edgeMargin, -1);
		
		// Buttons are placed right to left from the bottom-right corner. When x would go below
		// zero, the button starts a new row 1.5 units higher at the right edge.
		foreach(TextButton c in buttons)
		{
			newPos -= new Vector3(c.Width + edgeMargin, 0, 0);
			if(newPos.x < 0)
			{	newPos = new Vector3(this.Width - c.Width - edgeMargin, newPos.y + 1.5f, -1);}
			c.transform.localPosition = newPos;
		}
		  
	}
}
