/*
 * Defines two poison plants on PlantBase stats that differ only in that the spoon variant drops a
 * spoon item. Both get a magic resistance built with 100 and 100, poison and first strikes, and no
 * blood or experience.
 */
using UnityEngine;

public class PoisonSpoonPlant : PlantBase
{
    public PoisonSpoonPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonPlant");
        spriteNumber = (int)ESpriteIndex.PoisonPlant;
        dropItem = new SpoonItem();
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}

/// <summary>
/// Has the same effects as PoisonSpoonPlant, but no drop item, and PlantBase discards its level
/// argument.
/// </summary>
public class PoisonPlant : PlantBase
{
    public PoisonPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonPlant");
        spriteNumber = (int)ESpriteIndex.PoisonPlant;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
