/*
 * Defines a poison plant that drops a warlord goat horn and has a 0.5 hue shift. It gets a magic
 * resistance built with 100 and 100, poison and first strikes, no blood, and no experience, on top
 * of the PlantBase stats.
 */
using UnityEngine;

public class PoisonHornPlant : PlantBase
{
    public PoisonHornPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonPlant");
        spriteNumber = (int)ESpriteIndex.PoisonPlant;
        hueShift = 0.5f;
        dropItem = new WarlordGoatHornItem();
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
