// Type: TutorialChoicePanel
using System.Collections.Generic;
using UnityEngine;

public class TutorialChoicePanel : InfoPanelBase
{
    public TextMeshBase tutorialText;
    public TextMeshBase skipText;
    public TextButton tutorialButton;
    public TextButton skipButton;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Builds the panel, refreshes it, shows it and then registers it as a popup through an event.
    /// It is shown right away, unlike panels that wait for a quest.
    /// </summary>
    public static TutorialChoicePanel CreateNew()
    {
        TutorialChoicePanel progressInfoPanel = (TutorialChoicePanel) new GameObject().AddComponent(typeof (TutorialChoicePanel));
        progressInfoPanel.PopulatePanel();
        progressInfoPanel.RefreshPanel();
        progressInfoPanel.Visible = true;
        EventManager.AddEvent((GameEvent) new UIRegisterPopupPanelEvent((InfoPanelBase) progressInfoPanel));
        return progressInfoPanel;
    }

    protected override void PopulatePanel()
    {
        this.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0.0f, 0.0f, 128f, 128f), 8f, 8f);
        // Sets the world position rather than localPosition, keeping the current z, so the panel
        // lands at (6, 6) whatever its parent.
        this.transform.position = new Vector3(6f, 6f, this.transform.position.z);
        this.tutorialText = TextMeshBase.CreateNew("fonts/Arial 32");
        this.AddChild((DDGameObject) this.tutorialText);
        this.tutorialText.transform.localPosition = new Vector3(1f, this.Height - 1f, -1f);
        this.tutorialText.Width = 6f;
        this.tutorialText.Text = TextManager.getTextManager().GetText("Tutorial_ProfileSuccess");
        this.tutorialButton = TextButton.CreateNew(6f, 1f, TextManager.getTextManager().GetText("Tutorial_PlayTutorialButton"));
        this.AddChild((DDGameObject) this.tutorialButton);
        this.tutorialButton.transform.localPosition = new Vector3(1f, 1f, -1f);
        // One click raises three events in this order: set the kingdom gold to 0, close this
        // panel, then queue the tutorial toast. The toast and its two text pages are created here,
        // when the panel is built, not at click time.
        this.tutorialButton.AddEvent(MouseEventType.mouseClick, typeof (SetKingdomGoldEvent), (object) 0);
        this.tutorialButton.AddEvent(MouseEventType.mouseClick, typeof (UIClosePanelEvent), (object) this);
        List<ToastInfoPanelBase> toastList = new List<ToastInfoPanelBase>();
        toastList.Add((ToastInfoPanelBase) ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_1")));
        toastList.Add((ToastInfoPanelBase) ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_6")));
        this.tutorialButton.AddEvent(MouseEventType.mouseClick, typeof (UIToastAddEvent), (object) ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_Heading"), toastList));
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }
}
