/*
 * Lists the goods a god likes, or dislikes when the flag is set, as a bulleted codex panel.
 * PopulatePanel turns each entry in goodList into one line, showing its codex text only if that
 * codex key is known and a hidden form otherwise. It then stacks the header above the list and
 * sizes a paper background to both. CreateNew must set god, goodList, dislikes and Width before
 * PopulatePanel runs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class CodexGodLikesPanel : CodexBasePanel
{
    protected TextMeshBase goodHeader;
    protected TextMeshBase goodString;

    protected List<string> goodList;
    protected GodBase god;

    protected bool dislikes;

    public CodexGodLikesPanel() {

    }

    public static CodexGodLikesPanel CreateNew(GodBase _god, List<string> _goodList, bool _dislikes, float _width)
    {
        GameObject o = new GameObject();
        CodexGodLikesPanel n = (CodexGodLikesPanel)o.AddComponent(typeof(CodexGodLikesPanel));


        n.god = _god;
        n.goodList = _goodList;

        n.Width = _width;
        n.dislikes = _dislikes;

        n.PopulatePanel();
        n.RefreshPanel();

        return n;
    }

    protected override void PopulatePanel()
    {

        float edgeBorder = 0.2f;


        StringBuilder builder = new StringBuilder();
        string codexItemString = string.Empty;

        // Each item adds "- ", its text and a newline, so goodList [a, b] with only a's key known
        // gives "- a text\n- hidden b text\n"; an empty list gives an empty string.
        foreach (string item in goodList)
        {
            builder.Append( "- ");

            // Key format is the gods category number followed by "|info|" and the good name. Only
            // goods whose key is in CodexEntries show their text; others are passed through
            // ConvertToHiddenString.
            codexItemString = (int)CodexCategoryEnum.gods + "|info|" + item;

            if (InfoCarrier.GetInfoCarrier().CodexEntries.Contains(codexItemString))
            {
                builder.Append(textManager.GetText(item + "_codex"));
            }
            else
            {
                builder.Append(TextManager.ConvertToHiddenString(textManager.GetText(item + "_codex")));
            }
            builder.Append("\n");
        }

        goodString = TextMeshBase.CreateNew("fonts/Arial 24");
        AddChild(goodString);
        goodString.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        // The list is indented by 1 unit and narrowed by the same amount, so its right edge still
        // lines up with the panel width.
        goodString.Width = (float)Width - 1f;
        goodString.Text = builder.ToString();
        goodString.transform.localPosition = new Vector3(1f, goodString.Height + edgeBorder, -0.1f);

        goodHeader = TextMeshBase.CreateNew("fonts/PortCred_20");
        goodHeader.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        goodHeader.Text = textManager.GetText("Codex_God_Likes");

        // The header text is final before its Height is read below, so the chosen key decides the
        // header's size.
        if (dislikes)
        {
            goodHeader.Text = textManager.GetText("Codex_God_Dislikes");
        }
        AddChild(goodHeader);
        goodHeader.transform.localPosition = new Vector3(0f, goodString.transform.localPosition.y + edgeBorder + goodHeader.Height, -0.1f);

        


        // The background runs from 0 up to the header's y plus one border, covering both text
        // blocks.
        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite((float)Width, goodHeader.transform.localPosition.y + edgeBorder);
        SetBackground(back);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        goodHeader.NormalisePosition();
        goodString.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);

        }
    }
}
