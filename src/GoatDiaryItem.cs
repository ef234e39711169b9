/*
 * The diary is usable, and its only action is to show a speech bubble with the diary text at the
 * player's cell. Using it does not queue its removal.
 */
using UnityEngine;

public class GoatDiaryItem : InventoryItem
{
    public GoatDiaryItem()
        : base(1, 100, TextManager.getTextManager().GetText("InvItemName_GoatDiary"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_GoatDiary");
        // The explanation reuses the ContractScroll_01 text key.
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
        SetAllSpriteNumbers(19459);
        usable = true;
	}

    public override void UseItem()
    {
        // This is the centre of the player's cell in world space: cell (2,5) with the grid at
        // (0,0) gives (2.5, 5.5).
        Vector2 pos = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_GoatDiaryRead"), graphic, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);

        base.UseItem();
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {

        base.RemovedFromInventory(_player);
    }
}
