using UnityEngine;

public class CorrosiveGloveHandler : GameEventHandler
{

    /// <summary>
    /// Priority 99; on every level up it corrodes the player and each visible enemy.
    /// </summary>
    public CorrosiveGloveHandler() : base(99)
    {
        typeList.Add(typeof(LevelUpEvent));
    }
    
    public void ProcessGameEvent(LevelUpEvent _event)
    {
        // Add the effect to the player.
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
        
        // For all enemies on the revealed layers, add corroded.
        foreach(GridLevel level in GameManager.gridManager.GridStack)
        {
            // Goes through every level in GridStack, not just the current one. Only revealed cells
            // count, so hidden enemies are never corroded.
            for(int x = 0; x < level.xBlocks; x++)
            {
                for(int y = 0; y < level.yBlocks; y++)
                {
                    EnemyBase enemy = level.GetEnemy(x,y);
                    if (level.IsRevealed(x,y) && enemy != null)
                    {
                        // Add the corroded effect.
                        enemy.Effects.AddEffect(typeof(CorrodedEffect));
                    }
                }
            }
        }
    }
    
}
