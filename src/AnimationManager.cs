/*
 * Keeps a static registry of AnimBase objects and advances each one by the frame's delta time in
 * Update. Additions and removals requested through the static methods are buffered and applied
 * only at the start of the next Update, so callers may register or unregister animations at any
 * time without changing the list while it is being iterated. Play, pause, stop and kill requests
 * for all animations are likewise stored as one pending command, which UpdateAnimList applies to
 * every registered animation before they animate. The buffers exist only after Awake, and calls
 * made earlier are silently dropped.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationManager : MonoBehaviour
{
    /// <summary>
    /// Live list, changed only inside UpdateAnimList so the foreach loops never see it altered
    /// mid-iteration.
    /// </summary>
    private static List<AnimBase> animations;
    private static List<AnimBase> addedAnimationBuffer;
    private static List<AnimBase> removedAnimationsBuffer;
    /// <summary>
    /// Holds just one pending command, so a later request in the same frame replaces an earlier
    /// one; PauseAll followed by PlayAll leaves only playAll to run.
    /// </summary>
    private static AnimControl nextFrame = AnimControl.none;

    private void Awake()
    {
        animations = new List<AnimBase>();
        addedAnimationBuffer = new List<AnimBase>();
        removedAnimationsBuffer = new List<AnimBase>();
    }

    private void Update()
    {
        // Buffers are merged before animating, so an animation added since the last frame is
        // animated in this frame with the current delta time.
        UpdateAnimList();

        foreach (AnimBase anim in animations)
        {
            anim.Animate(Time.deltaTime);
        }
    }

    private void UpdateAnimList()
    {
        foreach (AnimBase addAnim in addedAnimationBuffer)
        {
            animations.Add(addAnim);
        }

        // Removals run after additions, so an animation added and removed within the same frame
        // ends up absent.
        foreach (AnimBase remAnim in removedAnimationsBuffer)
        {
            animations.Remove(remAnim);
        }

        addedAnimationBuffer.Clear();
        removedAnimationsBuffer.Clear();

        // Each branch resets nextFrame to none, so a command is applied once and at most one
        // command runs per frame.
        if (nextFrame == AnimControl.playAll)
        {
            foreach (AnimBase anim in animations)
            {
                anim.Play();
            }

            nextFrame = AnimControl.none;
        }

        if (nextFrame == AnimControl.stopAll)
        {
            foreach (AnimBase anim in animations)
            {
                anim.Stop();
            }

            nextFrame = AnimControl.none;
        }

        if (nextFrame == AnimControl.pauseAll)
        {
            foreach (AnimBase anim in animations)
            {
                anim.Pause();
            }

            nextFrame = AnimControl.none;
        }

        if (nextFrame == AnimControl.killAll)
        {
            foreach (AnimBase anim in animations)
            {
                anim.Destroy();
            }

            nextFrame = AnimControl.none;
        }
    }

    public static void AddAnim(AnimBase _newAnim)
    {
        if (addedAnimationBuffer != null)
        {
            addedAnimationBuffer.Add(_newAnim);
        }
    }

    public static void RemoveAnim(AnimBase _anim)
    {
        if (removedAnimationsBuffer != null)
        {
            removedAnimationsBuffer.Add(_anim);
        }
    }

    public static void PlayAll()
    {
        nextFrame = AnimControl.playAll;
    }

    public static void PauseAll()
    {
        nextFrame = AnimControl.pauseAll;
    }

    public static void StopAll()
    {
        nextFrame = AnimControl.stopAll;
    }

    public static void KillAll()
    {
        nextFrame = AnimControl.killAll;
    }

}
