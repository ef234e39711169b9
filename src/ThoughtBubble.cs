/*
 * Animates a thought bubble made of three cloud sprites, with an optional condition sprite inside
 * the largest cloud. SetOrientation picks an anchor for each cloud from the player and enemy grid
 * positions. Update bobs each cloud around its anchor with cosine offsets while the bubble is
 * Visible. The anchors are only stored, so they take effect on the next Update.
 */
using UnityEngine;

public class ThoughtBubble : DDGameObject
{
    protected SpriteBase bubSmall;
    protected SpriteBase bubMid;
    protected SpriteBase bubBig;
    protected SpriteBase conditionSprite;
    protected Vector3 anchorSmall;
    protected Vector3 anchorMid;
    protected Vector3 anchorBig;

    protected float timer;

    public ThoughtBubble() { }

    public static ThoughtBubble CreateNew()
    {
        GameObject obj = new GameObject();
        ThoughtBubble script = (ThoughtBubble)obj.AddComponent(typeof(ThoughtBubble));

        // Each sprite size is its texture region divided by 30. For example, a 12 by 10 region
        // becomes 0.4 by 0.333.
        script.bubSmall = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(0, 0, 12, 10), 0.4f, 0.33333334f);
        script.bubMid = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(45, 0, 64, 15), 0.6333333f, 0.5f);

        script.bubBig = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(0, 19, 64, 64), 64 / 30.0f, 0.5f * 3);
        script.AddChild(script.bubSmall);
        script.AddChild(script.bubMid);
        script.AddChild(script.bubBig);

        // With these default positions the enemy is greater on both axes, so the clouds start
        // flipped on x and y.
        script.SetOrientation(new GridPos(10, 10), new GridPos(11, 11));
        return script;
    }

    public void SetConditionSprite(SpriteBase _sprite)
    {
		// Only one condition sprite is kept. The previous one is destroyed before the new one is
		// parented to bubBig.
		if( conditionSprite!= null)
		{
			conditionSprite.Destroy();
		}
		conditionSprite = _sprite;
		bubBig.AddChild(conditionSprite);
		conditionSprite.transform.localPosition = new Vector3(0.72f, 0.4f, -1);
    }

    public void SetOrientation(GridPos _playerPos, GridPos _enemyPos)
    {
        Vector3 newPosSmall = new Vector3(0.5f, 0.5f, 0);
        Vector3 newPosMid = new Vector3(0.5f + 0.2f, 0.5f + 0.2f, 0);
        Vector3 newPosBig = new Vector3(0.1f + 0.5f, 1.1f, 0);

        // Flips the anchors to negative x when the enemy is further right or the player is past x
        // 16, but not when the player's x is below 3. For example, player (10,10) and enemy
        // (11,11) make the small cloud's x -0.5 - 0.4 = -0.9.
        if (_enemyPos.x > _playerPos.x || _playerPos.x > 16)
        {
            if (_playerPos.x >= 3)
            {
                newPosSmall.x = -newPosSmall.x - bubSmall.Width;
                newPosMid.x = -newPosMid.x - bubMid.Width;
                newPosBig.x = -newPosBig.x - bubBig.Width;
            }
        }
        // The same rule applies on y. For the default positions the big cloud's y becomes -1.1 -
        // 1.5 = -2.6.
        if (_enemyPos.y > _playerPos.y || _playerPos.y > 16)
        {
            if (_playerPos.y >= 3)
            {
                newPosSmall.y = -newPosSmall.y - bubSmall.Height;
                newPosMid.y = -newPosMid.y - bubMid.Height;
                newPosBig.y = -newPosBig.y - bubBig.Height;
            }
        }

        anchorSmall = newPosSmall;
        anchorMid = newPosMid;
        anchorBig = newPosBig;

    }

    public override void Update()
    {
        base.Update();
        // The timer advances 2 units per second and has 360 subtracted whenever it reaches 360,
        // which keeps it bounded.
        timer += Time.deltaTime * 2;
        if (timer >= 360.0f)
        {
            timer -= 360.0f;
        }
        

        if (Visible)
        {
            float timeResize = 0.1f;
            // Each cloud uses a different phase, so they move out of step. Each moves at most 0.1
            // from its anchor on each axis.
            bubSmall.transform.localPosition = anchorSmall + new Vector3( Mathf.Cos(timer)*timeResize, Mathf.Cos(timer+2)*timeResize,0);
            bubMid.transform.localPosition = anchorMid + new Vector3(Mathf.Cos(timer+1) * timeResize, Mathf.Cos(-timer) * timeResize, 0);
            bubBig.transform.localPosition = anchorBig + new Vector3(Mathf.Cos(-timer) * timeResize, Mathf.Cos(timer - 1) * timeResize, 0);
        }
    }
}
