/*
 * Builds the centred top heading of the score screen at (0, 17) and records the run's end. The
 * outcome text comes from one of three templates, each given the dungeon, race and class names.
 * The same text, without its display prefix, is queued as a SaveStatEvent named "RunEnd".
 */
using UnityEngine;

public class StatsHeadingPanel : InfoPanelBase
{

	private ScoreData scoreData;

	public StatsHeadingPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static StatsHeadingPanel CreateNew(ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		StatsHeadingPanel dialog = (StatsHeadingPanel)go.AddComponent(typeof(StatsHeadingPanel));

		dialog.scoreData = _scoreData;

		dialog.PopulatePanel();

		dialog.Visible = true;

		dialog.RefreshPanel();

		return dialog;
	}

	protected override void PopulatePanel()
	{
		this.SetBackground(1, "textures/Backdrop", new Vector4(0,0,30,30), 26.66666651f, 3);

		this.transform.localPosition = new Vector3(0.0f, 17, 0);

		string victoryString;

		// Survival is tested first: a run not survived reads as defeat whatever the victory flag
		// says; survived without victory is a retreat; both together is a victory.
		if (!scoreData.survival)
		{
			victoryString = string.Format(textManager.GetText("Score_Heading_Defeat"), 
				InfoCarrier.GetInfoCarrier().DungeonName, 
				InfoCarrier.GetInfoCarrier().RaceName, 
				InfoCarrier.GetInfoCarrier().ClassName);
		}
		else if (!scoreData.victory)
		{
			victoryString = string.Format(textManager.GetText("Score_Heading_Retreat"), 
				InfoCarrier.GetInfoCarrier().DungeonName, 
				InfoCarrier.GetInfoCarrier().RaceName, 
				InfoCarrier.GetInfoCarrier().ClassName);
		}
		else
		{
			victoryString = string.Format(textManager.GetText("Score_Heading_Victory"), 
				InfoCarrier.GetInfoCarrier().DungeonName, 
				InfoCarrier.GetInfoCarrier().RaceName, 
				InfoCarrier.GetInfoCarrier().ClassName);
		}

		TextMeshBase headingText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(headingText);
		// The !#w#! prefix goes only on the displayed text, not on the string sent in the event.
		headingText.Text = "!#w#!" + victoryString;
		// Centred horizontally; y adds half the text height to the panel's midline.
		headingText.transform.localPosition = new Vector3(this.Width/2 - headingText.Width/2, this.Height/2 + headingText.Height/2, -0.1f);

		//SendingEvent
		EventManager.AddEvent(new SaveStatEvent("RunEnd", victoryString));

	}
}
