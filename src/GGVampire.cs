/*
 * Defines a vampire that drops a prayer bead and grants no experience.
 */
using UnityEngine;

public class GGVampire : EnemyBase
{
    public GGVampire(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GlowingGuardianVampire");
        spriteNumber = (int)ESpriteIndex.VampireHead;
        dropItem = new PrayerBeadItem();
        Effects.AddEffect(typeof(NoExperienceEffect));
    }
}
