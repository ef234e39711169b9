/*
 * Shows a tooltip-style panel that follows the mouse every frame while visible, kept inside the
 * camera area and snapped to a grid. Setting Text stores the message and immediately rebuilds the
 * label and translucent background. Depth only sets the z used by the next Update. Either axis can
 * be locked, which keeps the panel's current position on that axis. CreateNew does not register it
 * as a popup.
 */
using UnityEngine;

public class MouseOverPanel : InfoPanelBase
{
	private TextMeshBase msgText;
	private string message;
	private float depth;
	private bool lockVert = false;
	private bool lockHor = false;
	private float setWidth = 10;

	public MouseOverPanel ()
	{
	}

	public string Text
	{
		set
		{
			message = value;
			RefreshPanel();
		}
	}

	public float Depth
	{
		set
		{
			depth = value;
		}
	}
	public bool LockVertical
	{
		get { return lockVert; }
		set { lockVert = value; }
	}
	public bool LockHorizontal
	{
		get { return lockHor; }
		set { lockHor = value; }
	}

	// never go away
	protected override void SetupDDGameObject(){
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static MouseOverPanel CreateNew(string _message)
	{
		GameObject newGO = new GameObject();
		
		MouseOverPanel ctrl = (MouseOverPanel)newGO.AddComponent(typeof(MouseOverPanel));
		ctrl.message = _message;
		ctrl.PopulatePanel();
		
		ctrl.RefreshPanel();
		
		return (MouseOverPanel)ctrl;
	}
	
	protected override void PopulatePanel(){

		SetBackground(3, "textures/UI/panels/basePanel", new Vector4(   0,   0, 32, 32),
		              setWidth, -6);
		msgText = TextMeshBase.CreateNew();
		msgText.Width = setWidth-1;
		
		this.AddChild(msgText);
		
		float MSGTEXTWIDTH = .55f; // minimal adjust for center text around border graphic
		
		msgText.transform.localPosition = new Vector3(MSGTEXTWIDTH,.45f,-.1f);
		
	}
	
	
	
	// Update is called once per frame
	public override void Update () {
		base.Update ();
		// mouse movement
		if (Visible)
		{
			float oNewX;
			float oTileW = 0.033333335f;
			oNewX = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition).x;

			float oNewY = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition).y;


			
			Vector3 screenSize = new Vector3(Camera.mainCamera.GetScreenWidth(), Camera.mainCamera.GetScreenHeight(), 0);
			
			float cameraW = SpriteLoader.CameraWidth;
			float cameraH = SpriteLoader.CameraHeight;

			if (lockVert)
			{
				oNewY = transform.position.y;
			}
			if (lockHor)
			{
				oNewX = transform.position.x;
			}

			// If the panel would run past the right or top camera edge, it is pushed back so its
			// far edge meets that edge. For example, x 15 with Width 8 and camera width 20 becomes
			// 12. The left and bottom edges are not clamped.
			if (oNewX + Width > cameraW)
			{
				oNewX -= (oNewX + Width) - cameraW;
			}
			if (oNewY + Height > cameraH)
			{
				oNewY -= (oNewY + Height) - cameraH;
			}


			// snap to pixel grid
			oNewX = Mathf.Floor(oNewX / oTileW);
			// Together with the floor above, this rounds down to a multiple of oTileW. For
			// example, x 1.05 gives floor(31.5) = 31, and 31 × 0.0333 is about 1.033.
			oNewX *= oTileW;
			oNewY = Mathf.Floor(oNewY / oTileW);
			oNewY *= oTileW;


			transform.position = new Vector3(oNewX, oNewY, depth);
		}
	}
	
	// positions all of the elemnets in the HUD based on the size of the screen
	public override void RefreshPanel(){
		// The panel is parked at z 200 during the rebuild. Update sets the real position and depth
		// on the next visible frame.
		transform.position = new Vector3(0,0,200);

		base.RefreshPanel();

		msgText.Text = message;
		SetBackground(3, "textures/UI/panels/basePanel", new Vector4(   0,   0, 32, 32),
		                   msgText.Width+1, msgText.Height+.2f);

		SpriteBase oS = backGround as SpriteBase;
		if (oS != null)
		{
			// The background is drawn at 80% opacity.
			oS.SetColor(new Color(1,1,1,0.8f));
		}

		msgText.transform.localPosition = new Vector3(.30f,msgText.Height + (backGround.Height-msgText.Height)/2,-.1f);

	}
}
