/*
 * Defines a blob with base stats, a 0.25 hue shift, and magic retaliation.
 */
using UnityEngine;

public class CubeBlob : EnemyBase
{
    public CubeBlob(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_CubeBlob");
        spriteNumber = (int)ESpriteIndex.MonkMeat;
        hueShift = 0.25f;
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }
}
