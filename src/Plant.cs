/*
 * Defines the basic plant, which adds no experience and no blood to the PlantBase stats.
 */
using UnityEngine;

public class Plant : PlantBase
{
    public Plant(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Plant");
        spriteNumber = (int)ESpriteIndex.Plant;
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }
}
