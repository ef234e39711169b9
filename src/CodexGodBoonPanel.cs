/*
 * Shows one boon of a god as a codex panel, with the boon's description at the bottom, its name
 * stacked above, and a paper background sized to cover both. CreateNew fills the fields that
 * PopulatePanel reads, then PopulatePanel creates the text meshes, and only after that can
 * RefreshPanel normalise them.
 */
using UnityEngine;
using System.Collections.Generic;

public class CodexGodBoonPanel : CodexBasePanel
{
    protected TextMeshBase name;
    protected TextMeshBase desc;

    protected GodBase god;
    protected int boon;

    public CodexGodBoonPanel() {

    }

    public static CodexGodBoonPanel CreateNew(GodBase _god, int _index, float _width)
    {
        GameObject o = new GameObject();
        CodexGodBoonPanel n = (CodexGodBoonPanel)o.AddComponent(typeof(CodexGodBoonPanel));


        n.god = _god;
        // Must be a valid index into god.Boons, since PopulatePanel reads both the description and
        // the name at this index.
        n.boon = _index;

        n.Width = _width;

        n.PopulatePanel();
        n.RefreshPanel();

        return n;
    }

    protected override void PopulatePanel()
    {
        float edgeBorder = 0.2f;

        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        desc.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        desc.Width = (float)Width;
        desc.Text = god.Boons[boon].description;
        AddChild(desc);
        // Each y includes the element's own height: with edgeBorder 0.2 and desc height 1.0, desc
        // sits at 1.2, a name of height 0.5 at 1.9, and the background is 2.1 tall.
        desc.transform.localPosition = new Vector3(0f, edgeBorder + desc.Height, -0.1f);

        name = TextMeshBase.CreateNew("fonts/PortCred_20");
        name.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        name.Text = god.Boons[boon].name;
        AddChild(name);
        name.transform.localPosition = new Vector3(0f, desc.transform.localPosition.y + name.Height + edgeBorder, -0.1f);

        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite((float)Width, name.transform.localPosition.y + edgeBorder);
        SetBackground(back);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        name.NormalisePosition();
        desc.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        // Only clears the new flag for this key; this panel adds no symbol.
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);

        }
    }
}
