/*
 * Plays a frame animation from a horizontal strip texture by sliding a sprite's texture offset.
 * CreateNew makes a GameObject, builds the sprite through SpriteLoader as its child, and records
 * the starting offset and per-frame step. Animate advances frames at FPS using the inherited
 * currentTime and ends the animation after numFrames.
 */
using UnityEngine;

public class AnimSprite : AnimBase {
    private Vector2 startingUV;
    private SpriteBase animatedSprite;
    private float xFrameOffset;
    private int FPS;
    private int numFrames;
    private int currentFrame;

    public AnimSprite()
    {

    }

    public static AnimSprite CreateNew(string _animStripTex, Vector4 _startingFrameUVs, int _FPS, int _numFrames, float _spriteWidth, float _spriteHeight, bool _loops, bool _startsVisible, bool _regWithManager) {
        GameObject go = new GameObject();
        AnimSprite newAnim = go.AddComponent(typeof(AnimSprite)) as AnimSprite;
        newAnim.animatedSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_animStripTex, _startingFrameUVs, _spriteWidth, _spriteHeight);
        newAnim.Visible = _startsVisible;
        newAnim.AddChild(newAnim.animatedSprite);
        newAnim.animatedSprite.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        newAnim.Loops = _loops;

        newAnim.startingUV = newAnim.animatedSprite.renderer.material.mainTextureOffset;
        // Frame step as a fraction of the texture: the frame width (z minus x) divided by the
        // texture width in pixels. For example, 32 over 256 gives 0.125.
        newAnim.xFrameOffset = (_startingFrameUVs.z - _startingFrameUVs.x) / (newAnim.animatedSprite.renderer.material.mainTexture.width);
        newAnim.FPS = _FPS;
        newAnim.numFrames = _numFrames;
        // Starts at 0 because the texture already shows frame 0; the first tick moves to frame 1.
        newAnim.currentFrame = 0;

        newAnim.name = "AnimatedSprite_" + _animStripTex;
        newAnim.RegWithManager(_regWithManager);
        return newAnim;
    }

    public override void Animate(float _deltaTime)
    {
        base.Animate(_deltaTime);

        if (isPlaying && !isPaused)
        {
            if (remainingDelay > 0.0f)
            {
                remainingDelay -= _deltaTime;
            }
            else
            {
                if (!hasEnded)
                {
             animatedSprite.Visible = true;
                }
                currentTime += _deltaTime;

                bool frameChange = false;

                // Several frames can pass in one long tick: at FPS 12, a 0.2 s tick advances two
                // frames and keeps about 0.033 s. An FPS of 0 gives an infinite interval, so
                // frames never advance.
                while (currentTime >= 1.0f / (float)FPS)
                {
                    currentTime = currentTime - (1.0f / (float)FPS);
                    currentFrame++;
                    frameChange = true;
                }

                if (frameChange)
                {
                    // Past the last frame, the end is signalled once and a non-looping sprite is
                    // hidden; the offset stays on the last frame shown.
                    if (currentFrame >= numFrames)
                    {
                        if (!hasEnded) AnimEnds();
                        if (!loops)
                        {
                            animatedSprite.Visible = false;
                        }
                    }
                    else
                    {
                        // Only the x offset moves, so every frame must lie in one row of the
                        // texture.
                        Vector2 newUV = new Vector2(startingUV.x + (xFrameOffset * currentFrame), startingUV.y);
                        animatedSprite.renderer.material.mainTextureOffset = newUV;
                    }
                }
            }
        }
    }

    public override void Play(float _delay, bool _recurseToChildren)
    {
        base.Play(_delay, _recurseToChildren);
    }
    public override void Play()
    {
        base.Play();
    }
    public override void Stop()
    {
        base.Stop();
        // Reset to 0, as at creation, so after Stop the first tick shows frame 1 again.
        currentFrame = 0;
    }
    public override void Pause()
    {
        base.Pause();
    }
}
