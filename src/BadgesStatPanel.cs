/*
 * Builds the score screen's badge list at position (6.67, 3), between the class grid and the kills
 * block. It puts a right-aligned "Badges" heading over a scrolling group. That group has one row
 * per accolade in scoreData whose flag is also set in the carrier's AvailableAccolades mask. Each
 * row shows the badge sprite as a button, with the description as its tooltip and the name to its
 * left. Badges not yet in VictoryAccolades get the stacked "New!" label from AttachNewText.
 * CreateNew must assign scoreData before PopulatePanel reads it, and then it shows and refreshes
 * the panel.
 */
using UnityEngine;

public class BadgesStatPanel : InfoPanelBase
{

	/// <summary>
	/// Run results handed to CreateNew; its accolades list drives the rows.
	/// </summary>
	private ScoreData scoreData;

	/// <summary>
	/// Container that receives one row object per shown badge.
	/// </summary>
	ScrollingGroup scrollGroup;

	public BadgesStatPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		// Never, rather than the MoveEvent trigger that ShopInfoPanel uses.
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static BadgesStatPanel CreateNew(ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		BadgesStatPanel dialog = (BadgesStatPanel)go.AddComponent(typeof(BadgesStatPanel));

		dialog.scoreData = _scoreData;

		dialog.PopulatePanel();

		dialog.Visible = true;

		dialog.RefreshPanel();

		return dialog;
	}

	protected override void PopulatePanel()
	{
		this.SetBackground(1, "textures/Backdrop", new Vector4(0,0,30,30), 6.66666651f, 9);

		this.transform.localPosition = new Vector3(6.66666651f, 3, 0);
		
		TextMeshBase badgeText;

		badgeText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(badgeText);
		badgeText.Text = "Badges";
		// Right-aligns the heading: its left edge sits 0.5 plus its own width in from the panel's
		// right edge, 0.2 below the top.
		badgeText.transform.localPosition = new Vector3(this.Width - 0.5f - badgeText.Width, this.Height - 0.2f, -0.1f);

		scrollGroup = ScrollingGroup.CreateNew(6.66666651f, 8, 8, "textures/Backdrop");
		AddChild(scrollGroup);
		scrollGroup.transform.localPosition = new Vector3(0,0,-0.1f);

		foreach (AccoladeBase accolade in scoreData.accolades)
		{
			// Bit test against the available mask: an accolade whose flag bit is clear there is
			// skipped even though it is in scoreData.
			if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) > 0)
			{
				DDGameObject stat = DDGameObject.CreateNew(this.Width - 1, 1);
				ButtonBase badgeImage = ButtonBase.CreateNew(1, 1, accolade.GetSprite(), accolade.GetSprite(), accolade.GetSprite(), accolade.GetSprite());
				stat.AddChild(badgeImage);
				// Badge sits 0.2 from the row's right edge and is centred vertically: with a row
				// height of 1 and a badge height of 1, y is 0.5 - 0.5 = 0.
				badgeImage.transform.localPosition = new Vector3(stat.Width - 0.2f - badgeImage.Width, stat.Height/2 - badgeImage.Height/2, -0.1f);
				badgeImage.ToolTip = "!#w#!" + accolade.Description;

				TextMeshBase classText;

				classText = TextMeshBase.CreateNew("fonts/Arial 24");
				stat.AddChild(classText);
				classText.Text = "!#w#!" + accolade.Name;
				// Name text ends 0.3 to the left of the badge, so longer names extend further
				// left.
				classText.transform.localPosition = new Vector3(badgeImage.transform.localPosition.x - 0.3f - classText.Width, stat.Height/2 + classText.Height / 2, -0.1f);
				
				// Zero means the flag is not yet recorded in VictoryAccolades, the same test
				// GoldStatPanel uses to add accolade.Score to its bonus.
				if ((InfoCarrier.GetInfoCarrier().VictoryAccolades & accolade.FlagEnum) == 0)
					AttachNewText(badgeImage);

				scrollGroup.AddScrollObject(stat);
			}
		}
	}

	/// <summary>
	/// Adds nine "New!" texts to the parent: one tagged !#a#! at (0.2, 1.1, -0.1), and eight plain
	/// copies at z -0.05, each offset by about 1/30 unit in one of the eight directions around it.
	/// ClassStatPanel builds the same set inline.
	/// </summary>
	void AttachNewText(DDGameObject _parent)
	{
		TextMeshBase gbackground = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(gbackground);
		gbackground.Text = "!#a#!New!";
		gbackground.transform.localPosition = new Vector3(0.2f, 1.1f, -0.1f);

		TextMeshBase topLeftText = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(topLeftText);
		topLeftText.Text = "New!";
		topLeftText.transform.localPosition = new Vector3(0.16666667f, 1.0666667f, -0.05f);

		TextMeshBase topRightText = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(topRightText);
		topRightText.Text = "New!";
		topRightText.transform.localPosition = new Vector3(0.16666667f, 1.1333333f, -0.05f);

		TextMeshBase bottomLeftText = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(bottomLeftText);
		bottomLeftText.Text = "New!";
		bottomLeftText.transform.localPosition = new Vector3(0.23333333f, 1.0666667f, -0.05f);

		TextMeshBase bottomRightText = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(bottomRightText);
		bottomRightText.Text = "New!";
		bottomRightText.transform.localPosition = new Vector3(0.23333333f, 1.1333333f, -0.05f);

		TextMeshBase left = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(left);
		left.Text = "New!";
		left.transform.localPosition = new Vector3(0.16666667f, 1.1f, -0.05f);

		TextMeshBase right = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(right);
		right.Text = "New!";
		right.transform.localPosition = new Vector3(0.23333333f, 1.1f, -0.05f);

		TextMeshBase top = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(top);
		top.Text = "New!";
		top.transform.localPosition = new Vector3(0.2f, 1.0666667f, -0.05f);

		TextMeshBase bottom = TextMeshBase.CreateNew("fonts/Arial 20");
		_parent.AddChild(bottom);
		bottom.Text = "New!";
		bottom.transform.localPosition = new Vector3(0.2f, 1.1333333f, -0.05f);
	}
}
