/*
 * Shows what a god punishes as a codex panel: the god's PunishCodex text, indented, at the bottom,
 * a fixed header above it, and a paper background sized to both. CreateNew must set god and Width
 * before PopulatePanel, which must run before RefreshPanel normalises the two text meshes.
 */
using UnityEngine;
using System.Collections.Generic;

public class CodexGodPunishPanel : CodexBasePanel
{
    protected TextMeshBase punishHeader;
    protected TextMeshBase punishString;

    protected GodBase god;

    public CodexGodPunishPanel() {

    }

    public static CodexGodPunishPanel CreateNew(GodBase _god, float _width)
    {
        GameObject o = new GameObject();
        CodexGodPunishPanel n = (CodexGodPunishPanel)o.AddComponent(typeof(CodexGodPunishPanel));


        n.god = _god;

        n.Width = _width;

        n.PopulatePanel();
        n.RefreshPanel();

        return n;
    }

    protected override void PopulatePanel()
    {

        float edgeBorder = 0.2f;

        punishString = TextMeshBase.CreateNew("fonts/Arial 24");
        AddChild(punishString);
        punishString.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        // Indented by 1 unit and narrowed by 1, so the text still ends at the panel's right edge.
        punishString.Width = (float)Width - 1f;
        punishString.Text = god.PunishCodex;
        punishString.transform.localPosition = new Vector3(1f, punishString.Height + edgeBorder, -0.1f);

        punishHeader = TextMeshBase.CreateNew("fonts/PortCred_20");
        punishHeader.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        punishHeader.Text = textManager.GetText("Codex_God_Punish");
        AddChild(punishHeader);
        // The header's y is the text's y plus the border plus the header's own height; the
        // background then adds one more border on top.
        punishHeader.transform.localPosition = new Vector3(0f, punishString.transform.localPosition.y + edgeBorder + punishHeader.Height, -0.1f);


        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite((float)Width, punishHeader.transform.localPosition.y + edgeBorder);
        SetBackground(back);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        punishHeader.NormalisePosition();
        punishString.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);

        }
    }
}
