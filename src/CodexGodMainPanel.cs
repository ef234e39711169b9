/*
 * Builds a god's main codex panel: the description at the bottom, the name centred above it, and
 * the portrait on top, all over a paper background. MarkAsRead also puts the new-entry symbol on
 * the portrait when it is passed a key that is still marked new.
 */
using UnityEngine;
using System.Collections.Generic;

public class CodexGodMainPanel : CodexBasePanel
{
    protected TextMeshBase name;
    protected TextMeshBase desc;

    protected SpriteBase portrait;

    protected GodBase god;

    public CodexGodMainPanel() {

    }

    public static CodexGodMainPanel CreateNew(GodBase _god, float _width)
    {
        GameObject o = new GameObject();
        CodexGodMainPanel n = (CodexGodMainPanel)o.AddComponent(typeof(CodexGodMainPanel));


        n.god = _god;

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
        desc.Text = god.Description;
        AddChild(desc);
        desc.transform.localPosition = new Vector3(0f, edgeBorder + desc.Height, -0.1f);

        name = TextMeshBase.CreateNew("fonts/PortCred_20");
        name.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        name.Text = god.Name;
        AddChild(name);
        // Centres the name horizontally: with Width 10 and a name 4 wide, x is 3.
        name.transform.localPosition = new Vector3((float)Width/2f - name.Width/2f, desc.transform.localPosition.y + edgeBorder + name.Height, -0.1f);

        portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(god.PortraitNum, 8f, 4f);
        AddChild(portrait);
        // Unlike the text meshes, the portrait's y does not include its own height; that height is
        // added to the background size instead.
        portrait.transform.localPosition = new Vector3((float)Width / 2f - portrait.Width/2f, name.transform.localPosition.y + edgeBorder, -0.1f);

        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite((float)Width, portrait.transform.localPosition.y + portrait.Height + edgeBorder);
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
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
            // Runs only while the key is still in CodexEntriesNew, and the key is removed first,
            // so a repeated call with the same key adds no second symbol.
            DDGameObject symbol = GetNewSymbol();

            portrait.AddChild(symbol);
            // Set in the portrait's local space, 0.2 left of it and 0.2 above its height.
            symbol.transform.localPosition = new Vector3(-0.2f, portrait.Height + 0.2f, -0.1f);
        }
    }
}
