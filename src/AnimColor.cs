/*
 * Tweens a colour over changeTime seconds and writes it to the renderers of every descendant of
 * the anim. It writes full RGBA, or in alpha mode only the alpha channel, keeping each renderer's
 * existing RGB. Each Animate first lets AnimBase advance children and handle ending. Then, once
 * the anim is playing, unpaused and past its delay, it advances totalTime, interpolates, applies
 * the colour, and calls AnimEnds on the first frame the factor reaches 1. Stop resets totalTime so
 * a looping restart begins again from startColor.
 */
using UnityEngine;

public class AnimColor : AnimBase {
    /*******************/
    /* AnimColor Class */
    /*******************/
    
    private bool alphaBlend = false;
    private Color startColor;
    private Color endColor;
	/// <summary>
	/// Duration in seconds of one pass from startColor to endColor; totalTime divided by it gives
	/// the interpolation factor.
	/// </summary>
	private float changeTime;
	private float totalTime = 0f;

	//Static constructors
    public static AnimColor CreateNew(Color _startColor, Color _endColor, float _changeTime, bool _loops, bool _startsVisible, bool _regWithManager) {
                
        //Create AnimColor object
        GameObject obj = new GameObject();
        AnimColor anim = (AnimColor)obj.AddComponent(typeof(AnimColor));
       
        anim.Loops = _loops;
        anim.totalTime = 0f;
        anim.changeTime = _changeTime;
        anim.startColor = _startColor;
        anim.endColor = _endColor;
        anim.Visible = _startsVisible;
        anim.name = "AnimatedColor";
       	// Unlike a bare AnimBase it starts not ended, so a top-level instance stays alive until
       	// its own tween finishes.
       	anim.hasEnded = false;
		anim.alphaBlend = false;
	
		//Reg with manager if requested
		anim.RegWithManager(_regWithManager);
        
		return anim;
    }

    /// <summary>
    /// Alpha-only variant: the white RGB is never written, because alphaBlend makes ApplyColor keep
    /// each renderer's own RGB.
    /// </summary>
    public static AnimColor CreateNew(float _startAlpha, float _endAlpha, float _changeTime, bool _loops, bool _startsVisible, bool _regWithManager) {
                
        //Create AnimColor object
        GameObject obj = new GameObject();
        AnimColor anim = (AnimColor)obj.AddComponent(typeof(AnimColor));
       
        anim.Loops = _loops;
        anim.totalTime = 0f;
        anim.changeTime = _changeTime;
        anim.startColor = new Color(1, 1, 1, _startAlpha);
        anim.endColor = new Color(1, 1, 1, _endAlpha);
        anim.Visible = _startsVisible;
        anim.name = "AnimatedAlpha"; 
		anim.hasEnded = false;
		anim.alphaBlend = true;
   		
		//Reg with manager if requested
		anim.RegWithManager(_regWithManager);
        
		return anim;
    }

    public override void Animate(float _deltaTime) {
		//Recurse into children
		base.Animate(_deltaTime);

        //If active...
        if (isPlaying && !isPaused) {
            //Count down to play
			if (remainingDelay > 0f) {
				// The frame on which the delay runs out only counts down, and colour changes start
				// on the next frame. For example, a delay of 0.5 with steps of 0.25 gives two
				// countdown frames, reaching 0, and tweening begins on the third.
				remainingDelay -= _deltaTime;
			} else {
				//Make sure the object being animated is visible, and if not, make it visible
                Visible = true;
				
                totalTime += _deltaTime;
				// Example: changeTime 2 and totalTime 0.5 give 0.25, so a red channel going from 0
				// to 1 becomes 0.25. Mathf.Lerp clamps the factor to the range 0 to 1, so frames
				// after the end keep endColor.
				float transition = totalTime / changeTime;
				
				float red = Mathf.Lerp(startColor.r, endColor.r, transition);
				float green = Mathf.Lerp(startColor.g, endColor.g, transition);
				float blue = Mathf.Lerp(startColor.b, endColor.b, transition);
				float alpha = Mathf.Lerp(startColor.a, endColor.a, transition);
				//This goes down through the object's children, applying to their renderers
                ApplyColor(this, red, green, blue, alpha);

                // hasEnded makes this call fire once; later frames reach AnimEnds only through
                // base.Animate, which waits for children.
                if (transition >= 1f && !hasEnded) AnimEnds();
            }
        }
    }
    
    void ApplyColor(DDGameObject obj, float _r, float _g, float _b, float _a) {
        // Walks GetChildren recursively; the object passed in gets no colour itself, only its
        // descendants do.
        foreach (DDGameObject child in obj.GetChildren) {
            //This won't work if child object have a renderer but need to animate some other way
            if (child.renderer != null) {
                if (!alphaBlend) {
                    child.renderer.material.color = new Color(_r, _g, _b, _a);
                } else {
                    // Alpha mode rebuilds the colour from the material's current RGB so that only
                    // transparency changes.
                    child.renderer.material.color = new Color(child.renderer.material.color.r,
                                                              child.renderer.material.color.g,
                                                              child.renderer.material.color.b,
                                                              _a);
                }
			}	
			ApplyColor(child, _r, _g, _b, _a);
        }
    }
	
    public override void Play(float _delay, bool _recurseToChildren) {
        base.Play(_delay, _recurseToChildren);
    }	

    public override void Play() {
        base.Play();
    }
    
    public override void Stop() {
        base.Stop();
		// totalTime is reset after the base Stop, so a later Play, including a loop restart,
		// begins again from startColor.
		totalTime = 0f;
    }
    
    public override void Pause() {
        base.Pause();
    }
	
}
