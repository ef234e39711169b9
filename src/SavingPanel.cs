using UnityEngine;

public class SavingPanel : InfoPanelBase 
{
	
	public bool backout;
	public bool fullShow;

	/// <summary>
	/// The panel destroys itself once it has slid left past this x.
	/// </summary>
	public float killOffset = -5;
	public float moverate = 0.1f;
	
	/// <summary>
	/// Set up the the type of destruction to use for this panel
	/// </summary>	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	/// <summary>
	/// Create new instance of this class.
	/// </summary>	
	public static SavingPanel CreateNew()
	{
		GameObject go = new GameObject();
		SavingPanel pMain = (SavingPanel)go.AddComponent(typeof(SavingPanel));
		pMain.PopulatePanel();
		pMain.RefreshPanel();

		return pMain;
	}	
	
	/// <summary>
	/// Create all the widgets for this panel.
	/// </summary>		
	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5120, 1, 1));

		// create a text item for the log
		TextMeshBase logText = TextMeshBase.CreateNew("fonts/Arial 32");
		logText.Text = "Saving ...";
		AddChild(logText);
		logText.transform.localPosition = new Vector3(1.2f, logText.Height + 0.2f);

		// Starts fully off-screen to the left by the text width plus a margin, then slides in.
		base.transform.position = new Vector3(-(logText.Width + 1.5f), 0, -15);
	}

	public void Update()
	{
		// Slides back out only after it has fully appeared; backout set earlier waits until the
		// slide-in finishes.
		if (backout && fullShow)
		{
			base.transform.position += new Vector3(-moverate, 0, 0);

			if (base.transform.position.x < killOffset)
			{
				Destroy();	
			}
		}
		else if (base.transform.position.x < 0)
		{
			// Moves 0.1 units per frame, so the speed depends on frame rate.
			base.transform.position += new Vector3(moverate, 0, 0);
		}
		else
		{
			fullShow = true;
		}
	}
			
		
		
	/// <summary>
	/// Update the panel.
	/// </summary>		
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		Visible = true;
	}
}
