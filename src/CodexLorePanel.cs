/*
 * Shows a lore entry as a codex panel, looking up the body text by loreKey and the title by
 * loreKey plus "_codexTitle", then stacking the title above the body on a paper background.
 * PopulatePanel clears any existing background first.
 */
using UnityEngine;
using System.Collections.Generic;

public class CodexLorePanel : CodexBasePanel
{
    protected TextMeshBase desc;

    protected TextMeshBase title;



    protected string loreKey;

    public CodexLorePanel() {

    }

    public static CodexLorePanel CreateNew(string _loreKey, float _width)
    {
        GameObject o = new GameObject();
        CodexLorePanel n = (CodexLorePanel)o.AddComponent(typeof(CodexLorePanel));

        n.loreKey = _loreKey;

        n.Width = _width;

        n.PopulatePanel();
        n.RefreshPanel();

        return n;
    }

    protected override void PopulatePanel()
    {

        // Removes any previous background before the new one is set at the end of this method.
        ClearBackground();
        float edgeBorder = 0.2f;

        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        desc.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        desc.Width = (float)Width;
        desc.Text = TextManager.getTextManager().GetText(loreKey);
        AddChild(desc);
        desc.transform.localPosition = new Vector3(0f, edgeBorder + desc.Height, -0.1f);

        title = TextMeshBase.CreateNew("fonts/PortCred_20");
        title.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        title.Text = TextManager.getTextManager().GetText(loreKey + "_codexTitle");
        AddChild(title);
        // With edgeBorder 0.2, body height 2.0 and title height 0.5: body at 2.2, title at 2.9,
        // background 3.1 tall.
        title.transform.localPosition = new Vector3(0f, desc.transform.localPosition.y + title.Height + edgeBorder, -0.1f);


        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite((float)Width, title.transform.localPosition.y + edgeBorder);
        SetBackground(back);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // Only the body is normalised; the title keeps the position set in PopulatePanel.
        desc.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
        }
    }
}
