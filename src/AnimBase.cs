/*
 * Builds a tree of timed animations in which each anim forwards Animate, Play, Stop, Pause and
 * delays down to its childAnims. Only top-level anims register with AnimationManager, and a child
 * is unregistered when added, so it advances only through its parent's Animate. A finished
 * top-level anim either restarts, when Loops is set, or, once it and every descendant report
 * hasEnded, registers and plays its firingAnims and destroys itself. Subclasses set hasEnded when
 * their own timeline finishes.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimBase : DDGameObject {  
    protected float currentTime;
    protected float remainingDelay;
    protected bool isPaused;
    protected bool isPlaying;
    protected bool loops;
    protected bool hasEnded;
    protected AnimBase parent;
	/// <summary>
	/// Anims that are registered and played when this top-level anim finishes, just before it
	/// destroys itself.
	/// </summary>
	protected List<AnimBase> firingAnims;
    public List<AnimBase> childAnims;
	/// <summary>
	/// When false, a finished top-level anim fires and destroys itself without waiting for children
	/// that are still playing.
	/// </summary>
	protected bool waitsForChildren = true;
		
	//Static constructor
	public static AnimBase CreateNew(bool _regWithManager) {
        GameObject obj = new GameObject();
        AnimBase anim = (AnimBase)obj.AddComponent(typeof(AnimBase));
        anim.name = "AnimatedObject_";
		anim.RegWithManager(_regWithManager);
        anim.waitsForChildren = true;
		// A bare AnimBase has no timeline of its own, so it counts as already ended and only its
		// children keep it alive.
		anim.hasEnded = true;
		return anim;
    }

	//Properties
    public bool Loops {
        get {
            return loops;
        }
        set {
            loops = value;
        }
    }
	
    protected override void SetupDDGameObject() {
        base.SetupDDGameObject();
		currentTime = 0;
        // Both lists are created here rather than at declaration, so AddChildAnim and
        // AddEndFiringAnim rely on this setup having run.
        childAnims = new List<AnimBase>();
		firingAnims = new List<AnimBase>();
        isPlaying = false;
        isPaused = false;
    }
	
	protected void RegWithManager(bool _regWithManager) {
		if (_regWithManager) {
			//Only add top-level anims
		    if (parent==null) {
                AnimationManager.AddAnim(this);
		    }
        } else {
            // Removal does not check parent, so it also takes a child out of the manager.
            AnimationManager.RemoveAnim(this);
        }
	}

    public virtual void Animate(float _deltaTime) {
        // Children advance first; then a top-level anim that has already ended rechecks on every
        // frame whether it can finish.
        foreach(AnimBase child in childAnims) {
            child.Animate(_deltaTime);
        }
        if (parent==null) {
			if (hasEnded) {
				AnimEnds();
			}
		}
    }
	
	bool ChildrenArePlaying() {
		// This anim counts as active while it has not ended, and every descendant's result is ORed
		// in recursively.
		bool anyChildIsActive = !hasEnded;
        foreach(AnimBase child in childAnims) {
            if (child.ChildrenArePlaying()) {
				anyChildIsActive = true;
			}
		}
		return anyChildIsActive;
	}

    public virtual void SetDelay(float _delay, bool _recurseToChildren) {
		// Delays accumulate: calling SetDelay(0.5) twice leaves 1.0 to count down.
		remainingDelay += _delay;
        if (_recurseToChildren) {
            foreach(AnimBase child in childAnims) {
			    child.SetDelay(_delay, true);
			}
        }
    }

    public virtual void Play(float _delay, bool _recurseToChildren) {
		SetDelay(_delay, _recurseToChildren);
        isPlaying = true;
        isPaused = false;
        foreach(AnimBase child in childAnims) {
			// Children get the parameterless Play because SetDelay has already pushed the delay
			// down when recursion was requested.
			child.Play();
		}
    }	

    public virtual void Play() {
        isPlaying = true;
        isPaused = false;
        foreach(AnimBase child in childAnims) {
			child.Play();
		}
    }
    
    public virtual void Stop() {
        isPlaying = false;
        foreach(AnimBase child in childAnims) {
			child.Stop();
		}
    }
    
    public virtual void Pause() {
        isPaused = true;
        foreach(AnimBase child in childAnims) {
			child.Pause();
		}
    }

    protected virtual void AnimEnds() {
        if (Loops) {
            // Stop then Play restarts the run, and subclasses reset their own clock in Stop.
            // hasEnded is not set on this path, so a looping anim never reaches its firingAnims.
            Stop();
            Play();		
        } else {
			hasEnded = true;
			//Normally, it should be the top-level anim that destroys this, waiting for all children to end first
			if (this.parent==null) {
				if (waitsForChildren) {
					if (ChildrenArePlaying()) {
						//It waits for its children
					} else {
						// Firing anims are registered before Play so that they keep being animated
						// after this one is destroyed; RegWithManager adds only those with no
						// parent.
						foreach(AnimBase firing in firingAnims) {
							firing.RegWithManager(true);
							firing.Play();						
						}
						Destroy();
					}
				} else {
				    foreach(AnimBase firing in firingAnims) {
					    firing.RegWithManager(true);
					    firing.Play();						
				    }
				    Destroy();
                }
			}
        }
    }
	
	public override void Destroy () {
		// The anim is taken out of AnimationManager before the base teardown runs.
		RegWithManager(false);
        base.Destroy();
    }
    
 	public virtual void AddChildAnim(AnimBase _child) {
   		_child.parent = this;
   		// The child leaves the manager so that it advances only through this parent's Animate and
   		// is not also driven on its own.
   		_child.RegWithManager(false);
        childAnims.Add(_child);
        AddChild(_child);
    }
    
    public virtual void RemoveAnimChild(AnimBase _child) {
        // The child is not re-registered here, so after removal nothing in this class advances it.
        _child.parent = null;
        childAnims.Remove(_child);
        RemoveChild(_child);
    }
	
	public virtual void AddEndFiringAnim(AnimBase _anim) {
		firingAnims.Add(_anim);
	}

 	public virtual void RemoveEndFiringAnim(AnimBase _anim) {
		firingAnims.Remove(_anim);
	}

}
