/*
 * Enemy with a flipped Monk portrait that follows the player's race, and a pacifist effect
 * carrying a solitude sub-dungeon event created with this enemy.
 */
using UnityEngine;

public class SaintSolitude : EnemyBase {

    // -------------------------------------------------------------------------

    public SaintSolitude(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_SaintSolitude");
        // The folder stays Human when there is no player or the race's portrait name is Monster.
        string race = "Human";
        if ( GameManager.player != null && GameManager.player.Race.PortraitName != "Monster" )
            race = GameManager.player.Race.PortraitName;
        string portraitName = "textures/Portraits/" + race + "/Monk";
        spriteName = portraitName;
        spriteNumber = 4096 + 4 + 2 + 1;
        spriteFlip = true;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new SolitudeSubDungeonEvent(this)));

    }

}
