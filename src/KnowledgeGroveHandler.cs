/*
 * Runs a donation sign. KnowledgeGroveEvent opens a speech bubble with the actor's portrait and
 * offers only the donations the player can currently afford. Each affordable button raises one of
 * three reply events that carry the actor. Each reply grants its reward, queues spending of the
 * matching gold and shows a closing bubble. The shared triggered flag is set only by the replies,
 * so the offer keeps reopening until a donation is made; the replies themselves do not check it.
 */
using UnityEngine;
using System.Collections.Generic;

// info
public class KnowledgeGroveHandler : GameEventHandler
{
    /// <summary>
    /// Set by any reply handler; until then, every KnowledgeGroveEvent shows the offer again.
    /// </summary>
    bool triggered = false;

    public KnowledgeGroveHandler()
        : base((int)GameEventPriority.event_priority_high)
    {
        typeList.Add(typeof(KnowledgeGroveEvent));
        typeList.Add(typeof(KnowledgeGroveEvent_Reply01));
        typeList.Add(typeof(KnowledgeGroveEvent_Reply02));
        typeList.Add(typeof(KnowledgeGroveEvent_Reply03));
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent _event)
    {
        if( !triggered )
        {
            // offer the affordable donations
            List<ButtonBase> buttonList = new List<ButtonBase>();
            string text = string.Empty;
            
            text = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove");

            // The same 2x2 portrait and the actor's tile position are reused by each reply bubble.
            SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

            Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

            // pricy
            PaperTextButton confirmButton00 = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate00"), 2, "fonts/DDCalli_18");
            buttonList.Add( confirmButton00 );

            // 1 xp
            if( GameManager.player.Gold >= 5 )
            {
                PaperTextButton confirmButton01 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate01"), 2, "fonts/DDCalli_18");
                // Passing the actor lets the reply handler place its bubble at the same actor.
                confirmButton01.AddEvent(MouseEventType.mouseRelease, typeof(KnowledgeGroveEvent_Reply01), _event.actor);
                buttonList.Add( confirmButton01 );
            }

            // experience effect
            if( GameManager.player.Gold >= 15 )
            {
                PaperTextButton confirmButton02 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate02"), 2, "fonts/DDCalli_18");
                confirmButton02.AddEvent(MouseEventType.mouseRelease, typeof(KnowledgeGroveEvent_Reply02), _event.actor);
                buttonList.Add( confirmButton02 );
            }

            // xp +50
            if( GameManager.player.Gold >= 35 )
            {
                PaperTextButton confirmButton03 = PaperTextButton.CreateNew(2f, 1f, TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Donate03"), 2, "fonts/DDCalli_18");
                confirmButton03.AddEvent(MouseEventType.mouseRelease, typeof(KnowledgeGroveEvent_Reply03), _event.actor);
                buttonList.Add( confirmButton03 );
            }
            SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, buttonList, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
            EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
        }
    }

    /// <summary>
    /// Gold was checked only when the offer was built; this handler queues spending of 5 without
    /// checking again.
    /// </summary>
    public virtual void ProcessGameEvent(KnowledgeGroveEvent_Reply01 _event)
    {
        triggered = true;
        // Added as an instance so that its constructor can take the value 1, unlike the effects
        // added by type.
        GameManager.player.Effects.AddEffectInstance( typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect( GameManager.player.Effects, 1 ));
        // Spending is queued as an event, while the effect above is applied at once.
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 5));
        List<ButtonBase> buttonList = new List<ButtonBase>();
        string text = string.Empty;
        
        text = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Reply01");

        SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

        Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
        EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent_Reply02 _event)
    {
        triggered = true;
        // Reward for the 15-gold tier, added by type with no extra values.
        GameManager.player.Effects.AddEffect(typeof(LearningEffect));
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 15));
        List<ButtonBase> buttonList = new List<ButtonBase>();
        string text = string.Empty;
        
        text = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Reply02");

        SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

        Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
        EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
    }

    public virtual void ProcessGameEvent(KnowledgeGroveEvent_Reply03 _event)
    {
        triggered = true;
        // Queues 50 experience for the player with a null source, then the 35-gold cost.
        EventManager.AddEvent( new ExperienceEvent( GameManager.player, null, 50 ) );
        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 35));
        List<ButtonBase> buttonList = new List<ButtonBase>();
        string text = string.Empty;
        
        text = TextManager.getTextManager().GetText("DungeonSign_KnowledgeGrove_Reply03");

        SpriteBase actorToShowPortraitOf = _event.actor.GetPortrait( 2f, 2f );

        Vector2 offsetPosition = SpeechBubblePanel.ConvertGridPos( GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY );

        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew( text, actorToShowPortraitOf, ImageAlign.left, offsetPosition );
        EventManager.AddEvent( new UIRegisterPopupPanelEvent( panel ) );
    }
}
