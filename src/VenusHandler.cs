/*
 * Offers a one-time piety donation. A VenusEvent shows a bubble with a refuse button plus one
 * donation button per piety threshold met (20, 50, 100), and each donation button raises the
 * matching reply event. A reply marks the offer as used, queues the piety cost and its rewards,
 * and shows a closing bubble without buttons. The triggered flag is the state the overloads share;
 * once any reply has run, later VenusEvents return at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class VenusHandler : GameEventHandler
{
    private GridLevel myGrid = null;
    /// <summary>
    /// Set by every reply overload and never cleared here. Refusing leaves it false, so the offer
    /// can be shown again.
    /// </summary>
    private bool triggered = false;

    public VenusHandler() : base(5)
    {
        // Registers the offer event and its three reply events.
        typeList.Add(typeof(VenusEvent));
        typeList.Add(typeof(VenusEvent_Reply01));
        typeList.Add(typeof(VenusEvent_Reply02));
        typeList.Add(typeof(VenusEvent_Reply03));
    }

    public virtual void ProcessGameEvent(VenusEvent _event)
    {
        // Once a donation has been made, the offer bubble is not built again.
        if (triggered == true)
        {
            return;
        }

        myGrid = _event.actor.ParentLevel;

        //setup
        List<ButtonBase> tempButtonList2 = new List<ButtonBase>();
        string tempString = string.Empty;

        //speech
        tempString = TextManager.getTextManager().GetText("EnemyBossSpeech_Brandonnn");
        SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
        // Adds 0.5 to reach the centre of the actor's cell, plus the grid's world offset. For
        // example, an actor at (3, 4) on a grid at (10, 0) gives (13.5, 4.5).
        Vector2 tailPosition = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        //buttons
        PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate00"), 2, "fonts/DDCalli_18");  //refuse
        // The refuse button carries no event, so releasing it queues nothing from this handler and
        // leaves triggered false.
        tempButtonList2.Add(refPaperTextButton);

        // The three checks are independent, not else-if, so offers accumulate. Piety 60 shows
        // refuse plus the 20 and 50 donations, piety 100 or more shows all four buttons, and piety
        // 19 shows refuse only.
        if (GameManager.player.Piety >= 20)
        {
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate01"), 2, "fonts/DDCalli_18");
            // The actor rides along as the event argument, so the reply bubble can use the same
            // portrait and position.
            refPaperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(VenusEvent_Reply01), new object[] { _event.actor });
            tempButtonList2.Add(refPaperTextButton2);
        }

        if (GameManager.player.Piety >= 50)
        {
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate02"), 2, "fonts/DDCalli_18");
            refPaperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(VenusEvent_Reply02), new object[] { _event.actor });
            tempButtonList2.Add(refPaperTextButton2);
        }

        if (GameManager.player.Piety >= 100)
        {
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_Venus_Donate03"), 2, "fonts/DDCalli_18");
            refPaperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(VenusEvent_Reply03), new object[] { _event.actor });
            tempButtonList2.Add(refPaperTextButton2);
        }

        SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));
    }

    /// <summary>
    /// Cheapest tier. The 20-piety cost matches the threshold that showed this button, and piety is
    /// not rechecked here.
    /// </summary>
    public virtual void ProcessGameEvent(VenusEvent_Reply01 _event)
    {
        triggered = true;
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -20));
        // Rewards are 15 gold and one health and one mana potion, each queued as its own event.
        EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 15));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));

        //setup
        string tempString = string.Empty;

        //speech
        tempString = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply01");
        SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
        // Reply bubbles place the tail with ConvertGridPos rather than the manual offset the offer
        // uses.
        Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        // This CreateNew overload takes no button list, so the reply bubble offers no choices.
        SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));
    }

    /// <summary>
    /// Middle tier: 50 piety for a DwarvenGauntletsItem plus two health and two mana potions, one
    /// add event per item.
    /// </summary>
    public virtual void ProcessGameEvent(VenusEvent_Reply02 _event)
    {
        triggered = true;
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -50));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new DwarvenGauntletsItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));

        //setup
        string tempString = string.Empty;

        //speech
        tempString = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply02");
        SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
        Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));
    }

    /// <summary>
    /// Top tier: 100 piety for three CompressionSealItems plus three health and three mana potions.
    /// </summary>
    public virtual void ProcessGameEvent(VenusEvent_Reply03 _event)
    {
        triggered = true;
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -100));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));

        //setup
        string tempString = string.Empty;

        //speech
        tempString = TextManager.getTextManager().GetText("DungeonSign_Venus_Reply03");
        SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
        Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));
    }
}
