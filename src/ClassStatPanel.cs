/*
 * Draws the class grid of the score screen at (0, 3): a right-aligned "Classes" heading over
 * eighteen class types, three to a row in six rows. Each sprite comes from a throwaway instance
 * built through InstanceBuilder. It is dimmed to 20% alpha unless its class is already in
 * VictoryClasses or is the chosen class of a run that was both won and survived. That chosen class
 * also gets the stacked "New!" label when it is not yet recorded and the dungeon allows the class
 * bonus. GoldStatPanel uses the same test for its 50-gold class bonus.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClassStatPanel : InfoPanelBase
{

	/// <summary>
	/// Supplies the victory and survival flags for the highlight tests.
	/// </summary>
	private ScoreData scoreData;

	public ClassStatPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static ClassStatPanel CreateNew(ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		ClassStatPanel dialog = (ClassStatPanel)go.AddComponent(typeof(ClassStatPanel));

		dialog.scoreData = _scoreData;

		dialog.PopulatePanel();

		dialog.Visible = true;

		dialog.RefreshPanel();

		return dialog;
	}

	protected override void PopulatePanel()
	{
		this.SetBackground(1, "textures/Backdrop", new Vector4(0,0,30,30), 6.66666651f, 9);

		this.transform.localPosition = new Vector3(0.0f, 3, 0);
		
		TextMeshBase classText;

		classText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(classText);
		classText.Text = "Classes";
		classText.transform.localPosition = new Vector3(this.Width - 0.5f - classText.Width, this.Height - 0.2f, -0.1f);

		List<SpriteBase> badgesLeft = new List<SpriteBase>();

		// The order here fixes grid placement: index i lands at row i / 3, column i % 3, so
		// ClassBerserker at index 1 is row 0, column 1. The 18 entries fill the 3 × 6 grid
		// exactly.
		List<System.Type> listTypes = new List<System.Type>();
		listTypes.Add(typeof(ClassFighter));
		listTypes.Add(typeof(ClassBerserker));
		listTypes.Add(typeof(ClassWarlord));
		listTypes.Add(typeof(ClassThief));
		listTypes.Add(typeof(ClassRogue));
		listTypes.Add(typeof(ClassAssassin));
		listTypes.Add(typeof(ClassPriest));
		listTypes.Add(typeof(ClassMonk));
		listTypes.Add(typeof(ClassPaladin));
		listTypes.Add(typeof(ClassWizard));
		listTypes.Add(typeof(ClassSorcerer));
		listTypes.Add(typeof(ClassBloodmage));
		listTypes.Add(typeof(ClassTransmuter));
		listTypes.Add(typeof(ClassCrusader));
		listTypes.Add(typeof(ClassTinker));
		listTypes.Add(typeof(ClassHalfDragon));
		listTypes.Add(typeof(ClassVampire));
		listTypes.Add(typeof(ClassGorgon));

		PlayerRace race = (PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().RaceChoice);

		float space = 0.2f;

		//player badges
		for (int i = 0; i < listTypes.Count; i++)
		{
			
			// Built only to read its sprite; badgesLeft[i] and listTypes[i] stay aligned by index,
			// which the highlight tests rely on.
			PlayerClass pc = (PlayerClass)InstanceBuilder.Build(listTypes[i]);

			badgesLeft.Add(pc.GetSprite());
		}

		// Top of the first row: the heading's y, minus its height, minus the 0.2 gap. Each sprite
		// is then placed at h minus its own height.
		float h = ((classText.transform.localPosition.y) - classText.Height) - space;

		float w;

		int cols = 3;
		int rows = 6;
		for (int r = 0; r < rows; r++)
		{
			// Every row restarts at x 2.4, which is 2 plus two gaps.
			w = 2f + space + space;

			for (int c = 0; c < cols; c++)
			{
				// Guards against a list shorter than rows × cols; with all 18 types present the
				// break is never reached.
				if (r*cols+c >= badgesLeft.Count)
				{
					break;
				}
				AddChild(badgesLeft[r*cols+c]);
				badgesLeft[r*cols+c].transform.localPosition = new Vector3(w, h - badgesLeft[r*cols+c].Height, -0.1f);

				// Start dimmed at alpha 0.2; the test below restores full white for classes shown
				// as won.
				badgesLeft[r*cols+c].SetColor(new Color(1f,1f,1f,0.2f));
				badgesLeft[r*cols+c].Visible = true;

				// Won earlier (in VictoryClasses), or won in this run, which needs both victory
				// and survival and this class to be the chosen one.
				if (InfoCarrier.GetInfoCarrier().VictoryClasses.Contains(listTypes[r*cols+c]) || ((scoreData.victory && scoreData.survival) && InfoCarrier.GetInfoCarrier().ClassChoice == listTypes[r*cols+c]))
				{
					badgesLeft[r*cols+c].SetColor(Color.white);
				}

				// Marks only a class won for the first time in this run, and only when the
				// dungeon's AllowClassBonus is set.
				if (!InfoCarrier.GetInfoCarrier().VictoryClasses.Contains(listTypes[r*cols+c]) && (scoreData.victory && scoreData.survival) && InfoCarrier.GetInfoCarrier().ClassChoice == listTypes[r*cols+c] && GameManager.dungeon.AllowClassBonus)
				{
					TextMeshBase gbackground = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(gbackground);
					gbackground.Text = "!#a#!New!";
					gbackground.transform.localPosition = new Vector3(0.2f, 1.1f, -0.1f);

					TextMeshBase topLeftText = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(topLeftText);
					topLeftText.Text = "New!";
					topLeftText.transform.localPosition = new Vector3(0.16666667f, 1.0666667f, -0.05f);

					TextMeshBase topRightText = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(topRightText);
					topRightText.Text = "New!";
					topRightText.transform.localPosition = new Vector3(0.16666667f, 1.1333333f, -0.05f);

					TextMeshBase bottomLeftText = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(bottomLeftText);
					bottomLeftText.Text = "New!";
					bottomLeftText.transform.localPosition = new Vector3(0.23333333f, 1.0666667f, -0.05f);

					TextMeshBase bottomRightText = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(bottomRightText);
					bottomRightText.Text = "New!";
					bottomRightText.transform.localPosition = new Vector3(0.23333333f, 1.1333333f, -0.05f);

					TextMeshBase left = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(left);
					left.Text = "New!";
					left.transform.localPosition = new Vector3(0.16666667f, 1.1f, -0.05f);

					TextMeshBase right = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(right);
					right.Text = "New!";
					right.transform.localPosition = new Vector3(0.23333333f, 1.1f, -0.05f);

					TextMeshBase top = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(top);
					top.Text = "New!";
					top.transform.localPosition = new Vector3(0.2f, 1.0666667f, -0.05f);

					TextMeshBase bottom = TextMeshBase.CreateNew("fonts/Arial 20");
					badgesLeft[r*cols+c].AddChild(bottom);
					bottom.Text = "New!";
					bottom.transform.localPosition = new Vector3(0.2f, 1.1333333f, -0.05f);
				}

				// The next column starts one sprite width plus 0.2 to the right.
				w += badgesLeft[r*cols+c].Width + space;
			}
			// Moves down by the height of the row's first sprite plus the gap; index r*cols exists
			// for every row because all 18 entries are present.
			h -= badgesLeft[r*cols].Height + space;
		}

	}
}
