/*
 * Defines two mana-burn plants that differ only in that the spoon variant drops a spoon item. Both
 * get a magic resistance built with 100 and 100, mana burn and first strikes, no blood, and no
 * experience. From PlantBase they get one health and zero damage, and they are built at level 11.
 */
using UnityEngine;

public class ManaBurnSpoonPlant : PlantBase
{
    /// <summary>
    /// The level argument is passed on, but PlantBase discards it.
    /// </summary>
    public ManaBurnSpoonPlant(int _level) : base(_level)
    {
        dropItem = new SpoonItem();
        name = textManager.GetText("EnemyName_ManaBurnPlant");
        spriteNumber = (int)ESpriteIndex.ManaPlant;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffect(typeof(NoExperienceEffect));
        effects.AddEffect(typeof(BloodlessEffect));
        effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
/// <summary>
/// Has the same setup as ManaBurnSpoonPlant, but no drop item.
/// </summary>
public class ManaBurnPlant : PlantBase
{
    public ManaBurnPlant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_ManaBurnPlant");
        spriteNumber = (int)ESpriteIndex.ManaPlant;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 100, 100));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffect(typeof(NoExperienceEffect));
        effects.AddEffect(typeof(BloodlessEffect));
        effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
