/*
 * Defines three usable journals that share name, description, explanation and sprite but show
 * different text when read. Reading one opens a speech bubble at the player's cell with that
 * journal's text, then defers to the base use handling. The first journal shows a thief portrait
 * in the bubble, and the other two show the item's own graphic. None of them changes stats or
 * effects, and their add and remove hooks only call the base class.
 */
using SpriteLoadSystem;
using UnityEngine;

public class ThiefJournalItem_01 : InventoryItem
{
    public ThiefJournalItem_01()
      : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Journal_01"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_Journal_01");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
      this.SetAllSpriteNumbers(19459);
      this.usable = true;
    }

    public override void UseItem()
    {
      // A new portrait sprite is created on every read; nothing on the item caches it.
      SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Human/Thief", new Vector4(0.0f, 0.0f, 128f, 128f), 2f, 2f);
      // The anchor is the player's cell centre in world space: the cell index plus 0.5 plus the
      // current grid's transform position. For example, cell (2, 5) on a grid at (0, -8) gives
      // (2.5, -2.5).
      Vector2 senderPosition = new Vector2((float) GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_JournalRead_01"), portrait, ImageAlign.left, senderPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
      // The base use handling runs after the bubble is opened. This journal is not flagged
      // Consumable and queues no removal of its own.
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

  /// <summary>
  /// The second journal has the same setup as ThiefJournalItem_01 except for its read-text key, and
  /// its bubble shows this.graphic instead of a portrait.
  /// </summary>
  public class ThiefJournalItem_02 : InventoryItem
  {
    public ThiefJournalItem_02()
      : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Journal_01"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_Journal_01");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
      this.SetAllSpriteNumbers(19459);
      this.usable = true;
    }

    public override void UseItem()
    {
      Vector2 senderPosition = new Vector2((float) GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
      // Passing this.graphic as the bubble image means the journal's own sprite appears beside the
      // text.
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_JournalRead_02"), this.graphic, ImageAlign.left, senderPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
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

  /// <summary>
  /// The third journal is the same as the second but shows the InvItemDescription_JournalRead_03
  /// text when read.
  /// </summary>
  public class ThiefJournalItem_03 : InventoryItem
  {
    public ThiefJournalItem_03()
      : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Journal_01"), "textures/Bang", InventoryItemType.Physical)
    {
      this.description = TextManager.getTextManager().GetText("InvItemDescription_Journal_01");
      this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
      this.SetAllSpriteNumbers(19459);
      this.usable = true;
    }

    public override void UseItem()
    {
      Vector2 senderPosition = new Vector2((float) GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float) GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_JournalRead_03"), this.graphic, ImageAlign.left, senderPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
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
