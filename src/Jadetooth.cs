/*
 * Enemy using the player's race portrait from the Berserker folder that drops a full rejuvenation
 * potion and has magic retaliation, a berserker effect built with 0.5 and one death protection.
 */
using UnityEngine;

public class Jadetooth : EnemyBase {

    // -------------------------------------------------------------------------

    public Jadetooth(int _level) : base(_level) {

        name = textManager.GetText("EnemyName_Jadetooth");

        // Human is used when there is no player or the race's portrait name is Monster.
        string race = "Human";
        if ( GameManager.player != null && GameManager.player.Race.PortraitName != "Monster" )
            race = GameManager.player.Race.PortraitName;
        string portraitName = "textures/Portraits/" + race + "/Berserker";
        spriteName = portraitName;

        spriteNumber = 4096 + 4;
        spriteFlip = true;

        dropItem = new RealFullRejuvePotionItem();

        Effects.AddEffect(typeof(MagicRetaliationEffect));
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
        Effects.AddEffect(typeof(DeathProtectionEffect));

    }
}
