/*
 * Shows an inventory item in the codex by wrapping a full-detail ItemInfoPanel in a paper
 * background of the same width and height. MarkAsRead attaches the new-entry symbol to that info
 * panel when the key is still marked new.
 */
using UnityEngine;
using System.Collections.Generic;

public class CodexItemPanel : CodexBasePanel
{
    protected ItemInfoPanel itemInfo;

    protected InventoryItem item;

    public CodexItemPanel() {

    }

    public static CodexItemPanel CreateNew(InventoryItem _item, float _width)
    {
        GameObject o = new GameObject();
        CodexItemPanel n = (CodexItemPanel)o.AddComponent(typeof(CodexItemPanel));

        n.item = _item;

        n.Width = _width;

        n.PopulatePanel();
        n.RefreshPanel();

        return n;
    }

    protected override void PopulatePanel()
    {

        itemInfo = ItemInfoPanel.CreateNew(item, ItemInfoDisplayType.full, Width, 3f, 20f);
        AddChild(itemInfo);
        // Placed at the origin with no border, so the background height is exactly
        // itemInfo.Height.
        itemInfo.transform.localPosition = new Vector3(0f, 0f, -0.1f);

        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite((float)Width, itemInfo.Height);
        SetBackground(back);
    }

    public override void RefreshPanel()
    {
        // No child is normalised here, unlike the text-based panels.
        base.RefreshPanel();
    }

    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
            DDGameObject symbol = GetNewSymbol();

            itemInfo.AddChild(symbol);
            // Set in the info panel's local space, 0.2 left of it and 0.2 above its height.
            symbol.transform.localPosition = new Vector3(-0.2f, itemInfo.Height + 0.2f, -0.2f);
        }
    }
}
