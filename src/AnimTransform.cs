/*
 * Plays an AnimationClip, loaded from Resources, on a new GameObject's Animation component. The
 * clip starts on the first running tick after any delay. Animate signals the end once the
 * component reports the clip has stopped.
 */
using UnityEngine;

public class AnimTransform : AnimBase {
    private AnimationClip animClip;
    private bool started;

    public AnimTransform()
    {

    }

    public static AnimTransform CreateNew(string _animClipPath, bool _loops, bool _startsVisible, bool _regWithManager) {
        AnimationClip newClip = Resources.Load(_animClipPath) as AnimationClip;
        GameObject go = new GameObject();
        AnimTransform newAnim = go.AddComponent(typeof(AnimTransform)) as AnimTransform;

        go.AddComponent(typeof(Animation));
        go.animation.AddClip(newClip, newClip.name);

        newAnim.animClip = newClip;
        newAnim.started = false;

        newAnim.name = ("AnimTransform_" + _animClipPath);

        newAnim.Loops = _loops;
        newAnim.Visible = _startsVisible;
        newAnim.RegWithManager(_regWithManager);
        newAnim.waitsForChildren = true;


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
                Visible = true;
                // The started flag keeps the clip from restarting on every tick. Stop and Pause
                // clear it, so after either one the next running tick plays the clip from its
                // beginning.
                if(!started) {
                    animation.Play(animClip.name);
                    started = true;
                }

                // hasEnded limits AnimEnds to a single call once the Animation component is no
                // longer playing.
                if (started && !animation.isPlaying && !hasEnded) {
                    AnimEnds ();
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
        animation.Stop(animClip.name);
        started = false;
    }
    public override void Pause()
    {
        base.Pause();
        // The clip is stopped rather than paused, so resuming restarts it from the start.
        animation.Stop(animClip.name);
        started = false;
    }
}
