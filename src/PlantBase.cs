/*
 * Provides the base for plant enemies, with one health and zero damage.
 */
using UnityEngine;

public class PlantBase : EnemyBase
{
    /// <summary>
    /// The level argument is ignored, so every plant is constructed at level 11.
    /// </summary>
    public PlantBase(int _level) : base(11)
    {
        name = textManager.GetText("EnemyName_Plant");
        spriteNumber = (int)ESpriteIndex.Plant;
    }
    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 1;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Zero damage overrides whatever the base computed.
        Damage = 0;
    }
}
