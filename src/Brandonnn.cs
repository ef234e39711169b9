/*
 * Boss whose portrait follows the player's race, holding a pacifist effect wired to a Venus event
 * created with this enemy.
 */
using UnityEngine;

public class Brandonnn : EnemyBase {
    
    // -------------------------------------------------------------------------

    public Brandonnn(int _level) : base(_level) {

        name = textManager.GetText("EnemyBossName_Brandonnn");

        spriteNumber = 4096 + 8 + 4 + 2;

        // With no player, or when the race's portrait name is Monster, the path stays
        // textures/Portraits/Human/Crusader.
        string race = "Human";
        if ( GameManager.player != null && GameManager.player.Race.PortraitName != "Monster" )
            race = GameManager.player.Race.PortraitName;
        string portraitName = "textures/Portraits/" + race + "/Crusader";
        spriteName = portraitName;

        spriteFlip = true;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new VenusEvent(this)));
    }
}
