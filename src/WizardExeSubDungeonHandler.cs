/*
 * Runs a glyph trade with a speaking actor in three steps chained by button events. The intro
 * bubble's Yes raises a scan, and the scan offers each glyph type found in the player's inventory.
 * Accepting an offer raises a conversion that removes that glyph and grants its reward. Nothing is
 * stored in the handler between steps: the actor and the chosen glyph instance travel in the
 * button event arguments. Seven glyph types are handled, each with a fixed reward, and a scan that
 * finds none shows a failure bubble without buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class WizardExeSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Registers the intro, scan and conversion events handled by the three overloads below.
    /// </summary>
    public WizardExeSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(WizardExeEvent));
        typeList.Add(typeof(WizardExeScanEvent));
        typeList.Add(typeof(WizardExeConvertEvent));
    }

    /// <summary>
    /// Builds the intro bubble. Only its Yes button carries an event, which passes the actor so
    /// that later bubbles can reuse its portrait and position.
    /// </summary>
    public virtual void ProcessGameEvent(WizardExeEvent _event)
    {
        //setup
        List<ButtonBase> tempButtonList = new List<ButtonBase>();

        //speech
        string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_Intro");
        // The portrait is requested at 2 by 2, the size every bubble in this handler uses.
        SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
        // ConvertGridPos turns the actor's cell on the current grid into the bubble's tail
        // position.
        Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        //buttons
        PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
        // No goes into the list ahead of Yes. It has no event attached, so releasing it queues
        // nothing from this handler.
        tempButtonList.Add(refPaperTextButton);
        PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
        // The scan overload reads _event.actor for portrait and position, so the actor is the
        // single argument passed here.
        refPaperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeScanEvent), new object[] { _event.actor });
        tempButtonList.Add(refPaperTextButton2);

        // The two-button list goes into the bubble, which is then registered through a
        // UIRegisterPopupPanelEvent.
        SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempButtonList, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel));
    }

    /// <summary>
    /// Seven independent checks, not else-if, so every held glyph type gets its own offer. A player
    /// holding Heal and Reveal glyphs gets the Heal offer queued first and the Reveal offer second.
    /// </summary>
    public virtual void ProcessGameEvent(WizardExeScanEvent _event)
    {
        // Any passing check sets it; it stays false only when the player holds none of the seven
        // glyph types.
        bool found = false;

        //if the player has WallBlastGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(WallBlastGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_WallBlast");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            // Every offer in one scan is anchored to the same actor cell, so several bubbles can
            // point at one speaker.
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            // GetItemByType is called while building the offer, and the instance it returns is
            // stored in the button's argument array. The conversion later acts on that object.
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(WallBlastGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            // Each held glyph type queues its own popup registration, so one scan can queue up to
            // seven panels.
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            // Marks that an offer was queued, which suppresses the failure bubble at the end.
            found = true;
        }


        //if the player has HealGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(HealGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_Heal");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            // As in the other offers, the Yes button captures the glyph instance found during this
            // scan.
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(HealGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            // If the player also holds a wall blast glyph, this popup is queued after that one.
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            found = true;
        }


        //if the player has DeathProtectionGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(DeathProtectionGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_DeathProtect");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            // No precedes Yes in every offer list, as in the intro.
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(DeathProtectionGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            found = true;
        }


        //if the player has SummonGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(SummonGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_Summon");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            // The SummonGlyph instance passed here is matched against typeof(SummonGlyph) in the
            // conversion.
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(SummonGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            found = true;
        }


        //if the player has BloodPowerGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(BloodPowerGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_BloodPower");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(BloodPowerGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            found = true;
        }


        //if the player has PetrifyGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(PetrifyGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_Petrify");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            // The captured PetrifyGlyph is what the conversion removes before applying the effect.
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(PetrifyGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            found = true;
        }

        //if the player has RevealGlyph
        if (GameManager.player.Inventory.HasItemType(typeof(RevealGlyph)))
        {
            //setup
            List<ButtonBase> tempButtonList2 = new List<ButtonBase>();

            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_Reveal");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            //buttons
            PaperTextButton refPaperTextButton2 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");  //refuse
            tempButtonList2.Add(refPaperTextButton2);
            PaperTextButton refPaperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
            // This is the last offer queued in a scan when a reveal glyph is held.
            refPaperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(WizardExeConvertEvent), new object[] { GameManager.player.Inventory.GetItemByType(typeof(RevealGlyph)) });
            tempButtonList2.Add(refPaperTextButton);

            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, tempButtonList2, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));

            found = true;
        }

        // Reached with found still false, meaning the player held no glyph of the seven types.
        if (found == false)
        {
            //speech
            string tempString = TextManager.getTextManager().GetText("DungeonSign_WizardExe_Fail");
            SpriteBase speakerSprite = _event.actor.GetPortrait(2f, 2f);
            Vector2 tailPosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            // The overload without a button list gives the failure bubble no choices.
            SpeechBubblePanel tempPanel2 = SpeechBubblePanel.CreateNew(tempString, speakerSprite, ImageAlign.left, tailPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel2));
        }
    }

    /// <summary>
    /// Branches compare the exact runtime type with ==, so at most one runs per call. An item whose
    /// type is a subclass of a glyph type matches none and changes nothing.
    /// </summary>
    public virtual void ProcessGameEvent(WizardExeConvertEvent _event)
    {
        //WallBlastGlyph
        if (_event.item.GetType() == typeof(WallBlastGlyph))
        {
            // Each branch queues removal of the captured glyph instance before queueing its
            // reward.
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ExeArmourItem()));
        }

        //HealGlyph
        if (_event.item.GetType() == typeof(HealGlyph))
        {
            // Two potions take two separate add events, each carrying its own new item.
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new HealthPotionItem()));
        }

        //DeathProtectionGlyph
        if (_event.item.GetType() == typeof(DeathProtectionGlyph))
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ExeBadgeItem()));
        }

        //SummonGlyph
        if (_event.item.GetType() == typeof(SummonGlyph))
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new WhistleItem()));
            // Both WhistleItems are distinct new instances, one per add event.
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new WhistleItem()));
        }

        //BloodPowerGlyph
        if (_event.item.GetType() == typeof(BloodPowerGlyph))
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new ManaPotionItem()));
        }

        //PetrifyGlyph
        if (_event.item.GetType() == typeof(PetrifyGlyph))
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            // The effect is added directly to the player's effects during this call, while the
            // glyph's removal above goes through the event manager.
            GameManager.player.Effects.AddEffect(typeof(LearningEffect));
        }

        //RevealGlyph
        if (_event.item.GetType() == typeof(RevealGlyph))
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, _event.item));
            // One glyph becomes three items of different seal types.
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new CompressionSealItem()));
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new TranslocationSealItem()));
            // With three items, this is the largest reward of the seven branches.
            EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new TransmutationSealItem()));
        }
    }
}
