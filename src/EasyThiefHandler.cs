/*
 * Scripts the thief tutorial. When an EasyThiefBoss spawns, it sets the player's experience target
 * to 999, renames the player, and queues a panel refresh and a zero-amount experience event. Three
 * hints with the thief portrait are each shown only once: on the first potion quaffed, on the
 * first melee hit from an EasyThiefBandit that deals damage, and on the first death of a bandit of
 * level 3 or higher. The death of a level 5 ThiefTreasure shows its own line every time it
 * happens, and it also sets triggerKill, which stops the bandit kill hint from showing afterwards.
 */
using UnityEngine;

public class EasyThiefHandler : GameEventHandler {
  bool triggerPotion;
  bool triggerDamage;
  bool triggerKill;

  public EasyThiefHandler() : base(5) {
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(QuaffAnyPotionEvent));
    typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    typeList.Add(typeof(EnemyDeathEvent));
  }

  public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    if (_event.enemyType == typeof(EasyThiefBoss)) {
      // Sets the experience needed for the next level to 999.
      GameManager.player.ExpNextLevel = 999;
      GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
      // The refresh is queued after the player's name changes, so the panels pick up the new name.
      EventManager.AddEvent(new UIRefreshPanelsEvent());
      EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    }
  }



  public virtual void ProcessGameEvent(QuaffAnyPotionEvent _event) {
    if (!triggerPotion) {
      triggerPotion = true;
      string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyThiefPotion");
      string texturePath = "textures/Portraits/Human/Thief";
      SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(texturePath, new Vector4(0, 0, 128, 128), 2f, 2f);
      SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, sprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }
  }

  public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event) {
    // dealsDamage must be true, so a bandit hit that deals no damage does not use up the hint.
    if (!triggerDamage && _event.dealsDamage && _event.enemy.GetType() == typeof(EasyThiefBandit)) {
      triggerDamage = true;
      string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyThiefDamage");
      string texturePath = "textures/Portraits/Human/Thief";
      SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(texturePath, new Vector4(0, 0, 128, 128), 2f, 2f);
      SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, sprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }
  }

  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (!triggerKill && _event.enemy.GetType() == typeof(EasyThiefBandit) &&
        _event.enemy.Level >= 3) {
      triggerKill = true;
      string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyThiefKill");
      string texturePath = "textures/Portraits/Human/Thief";
      SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(texturePath, new Vector4(0, 0, 128, 128), 2f, 2f);
      SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, sprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }

    // This branch does not check triggerKill, so it runs on every level 5 ThiefTreasure death, and
    // it sets triggerKill as well.
    if (_event.enemy.GetType() == typeof(ThiefTreasure) && _event.enemy.Level == 5) {
      triggerKill = true;
      string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyThiefTreasure1");
      string texturePath = "textures/Portraits/Human/Thief";
      SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(texturePath, new Vector4(0, 0, 128, 128), 2f, 2f);
      SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, sprite, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }
  }
}
