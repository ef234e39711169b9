/*
 * Shows a fixed 10-by-10 tutorial message popup for the Adventurers' Guild, with a single OK
 * button that closes it. CreateNew populates, refreshes and registers the panel as a popup, in the
 * same order the building panels use.
 */
using UnityEngine;

public class Help_AdventurersGuild_TutorialPanel : InfoPanelBase
{
    public TextMeshBase msgText;
    public ButtonBase okButton;
    public string message;
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }
    public static Help_AdventurersGuild_TutorialPanel CreateNew()
    {
        GameObject gameObject = new GameObject();
        Help_AdventurersGuild_TutorialPanel newComponent = (Help_AdventurersGuild_TutorialPanel)gameObject.AddComponent(typeof(Help_AdventurersGuild_TutorialPanel));

        newComponent.PopulatePanel();

        newComponent.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(newComponent));

        return newComponent;
    }

    protected override void PopulatePanel()
    {

        SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 10, 10);

        // Sets the world position rather than the local one and keeps the current z.
        transform.position = new Vector3(5, 5, transform.position.z);

        msgText = TextMeshBase.CreateNew();
        AddChild(msgText);
        msgText.Width = 9;
        // The text starts near the top-left corner and is 9 wide inside the 10-wide frame.
        msgText.transform.localPosition = new Vector3(.45f, Height - .45f, -2);

        msgText.Text = textManager.GetText("Help_AdventurersGuild_Tutorial");

        okButton = TextButton.CreateNew(3, 1, "OK");
        AddChild(okButton);
        okButton.transform.localPosition = new Vector3(5, .5f, -2);
        okButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
        Visible = true;
    }
}
