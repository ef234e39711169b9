/*
 * Shows a panel with one text line naming the class chosen in the shared InfoCarrier and a 3 by 3
 * button that fires GoPlayEvent when clicked. CreateNew stores the carrier before PopulatePanel
 * and RefreshPanel run, because RefreshPanel reads it.
 */
using UnityEngine;


public class GoPlayPanel : InfoPanelBase
{
    public ButtonBase GoKillBtn;

    public DDGameObject bgImg;

    public TextMeshBase currentChoiceText;

    public InfoCarrier infoCarrier;

    /// <summary>
    /// Sets RemoveOn to Never after the base setup has run.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public static GoPlayPanel CreateNew(InfoCarrier _infoCarrier)
    {
        GameObject obj = new GameObject();
        GoPlayPanel gpp = (GoPlayPanel)obj.AddComponent(typeof(GoPlayPanel));
        gpp.infoCarrier = _infoCarrier;
        gpp.PopulatePanel();
        gpp.RefreshPanel();

        return gpp;
    }

    protected override void PopulatePanel()
    {
        float padding = 0.55f;
        SetBackground(25, "textures/UI/panels/scrollPanel", new Vector4(0, 0, 100, 100), 10f, 8f);

        currentChoiceText = TextMeshBase.CreateNew();
        this.AddChild(currentChoiceText);
        currentChoiceText.transform.localPosition = new Vector3(padding, 7.0f, -2);


        GoKillBtn = ButtonBase.CreateNew(3, 3, "textures/HPBoost", "textures/MPBoost", "textures/AttackBoost", new Vector4(0, 0, 20, 20));
        this.AddChild(GoKillBtn);
        GoKillBtn.transform.localPosition = new Vector3(1, 1, -1);
        GoKillBtn.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The text is set only once a class has been chosen; otherwise it keeps whatever it
        // already showed.
        if (this.infoCarrier.ClassChoice != null)
        {
            this.currentChoiceText.Text = "You have chosen a " + infoCarrier.ClassChoice.ToString();
        }
    }
}
