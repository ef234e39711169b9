/*
 * Manages a tree of sounds driven by per-frame Process calls. Only root sounds register with
 * SoundManager; each parent processes its children. A sound counts down its delay, starts its own
 * AudioSource, runs its effects, then recurses into its children. When a non-looping root has
 * ended and, if it waits for children, no descendant is still playing, it registers and plays its
 * end-firing sounds and destroys itself. The child and firing lists are created in
 * SetupDDGameObject, so that must run before sounds are added.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundBase : DDGameObject {

    protected float currentTime;
    /// <summary>
    /// Seconds left before playback starts. -100 is a marker meaning playback was already started
    /// or stopped, so Process will not start it again.
    /// </summary>
    protected float remainingDelay;
    protected bool isPaused;
    protected bool isPlaying;

    protected bool loops;
    protected bool hasEnded;

    protected string soundPath;
    protected SoundBase parentSound;
    protected AudioSource soundObject;
    protected List<SoundBase> firingSounds;

    public List<SoundBase> childSounds;
    public List<SoundEffectBase> soundEffects;

    /// <summary>
    /// When true, a root that has ended waits until no descendant is still playing before it fires
    /// follow-up sounds and destroys itself.
    /// </summary>
    protected bool waitsForChildren = true;

    public SoundBase()
    {
    }

    #region Properties

    public bool Loops
    {
        get
        {
            // With no AudioSource, Loops reads as false and writes are ignored.
            if( soundObject != null )
            {
                return soundObject.loop;
            }
            return false;
        }
        set
        {
            if( soundObject != null )
            {
                soundObject.loop = value;
            }
        }
    }

    public bool HasEnded
    {
        get
        {
            return hasEnded;
        }
        set
        {
            hasEnded = value;
        }
    }

    public AudioSource SoundObject
    {
        get
        {
            return soundObject;
        }
    }

    public string SoundPath
    {
        get
        {
            return soundPath;
        }
    }

    #endregion Properties

    /// <summary>
    /// Setup runs before registration, so the AudioSource and effect list already exist when the
    /// manager first sees the sound.
    /// </summary>
    public static SoundBase CreateNew( bool _regWithManager, string _soundPath )
    {
        GameObject soundGO = new GameObject();
        SoundBase newSound = (SoundBase) soundGO.AddComponent( typeof( SoundBase ) );
        newSound.soundPath = _soundPath;
        newSound.name = "SoundObject_" + _soundPath;
        newSound.SetupSound();
        newSound.RegWithManager( _regWithManager );
        newSound.waitsForChildren = true;

        return newSound;
    }

    /// <summary>
    /// The AudioSource sits on its own GameObject, which Destroy removes separately. With
    /// playOnAwake off, playback starts only from Process.
    /// </summary>
    private void SetupSound()
    {
        soundEffects = new List<SoundEffectBase>();

        GameObject soundObjectGO = new GameObject();
        soundObject = (AudioSource) soundObjectGO.AddComponent( typeof( AudioSource ) );
        soundObject.clip = SoundManager.LoadAudioClip( soundPath );
        soundObject.playOnAwake = false;
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		currentTime = 0;
		childSounds = new List<SoundBase>();
        firingSounds = new List<SoundBase>();

        isPlaying = false;
        isPaused = false;
    }

    /// <summary>
    /// Passing true registers only a sound with no parent. Passing false always unregisters.
    /// </summary>
    protected void RegWithManager( bool _regWithManager )
    {
        if( _regWithManager )
        {
            if( parentSound == null )
            {
                SoundManager.AddSound( this );
            }
        }
        else
        {
            SoundManager.RemoveSound( this );
        }
    }

    /// <summary>
    /// remainingDelay starts at zero, so a new sound begins playing on its first Process even if
    /// Play was never called.
    /// </summary>
    public virtual void Process( float _deltaTime )
    {
        if( remainingDelay > 0 )
        {
            remainingDelay -= _deltaTime;
        }

        // The lower bound skips the -100 marker, so a sound that has already started or been
        // stopped is not replayed.
        if( remainingDelay <= 0 && !soundObject.isPlaying && remainingDelay > -100 )
        {
            soundObject.Play();
            remainingDelay = -100;
        }

        foreach( SoundEffectBase effect in soundEffects )
        {
            effect.ProcessEffect();
        }

        foreach( SoundBase child in childSounds )
        {
            child.Process( _deltaTime );
        }

        // A looping AudioSource keeps isPlaying true, and pausing blocks this check, so neither
        // case ends the sound.
        if( !soundObject.isPlaying && remainingDelay <= 0 && !isPaused )
        {
            hasEnded = true;
        }

        // Only a root runs the end logic. A child's hasEnded flag is read by its root through
        // ChildrenArePlaying. The root retries on every Process call while it waits for children.
        if( parentSound == null && hasEnded )
        {
            SoundEnds();
        }
    }

    /// <summary>
    /// Returns true if this sound or any descendant has not ended. It visits every child without
    /// stopping early.
    /// </summary>
    private bool ChildrenArePlaying()
    {
        bool childrenArePlaying = !hasEnded;

        foreach ( SoundBase child in childSounds )
        {
            if( child.ChildrenArePlaying() )
            {
                childrenArePlaying = true;
            }
        }

        return childrenArePlaying;
    }

    #region Play/Stop/Pause

    /// <summary>
    /// Delays add to the current value. For example, after Stop leaves -100, adding 0.5 gives
    /// -99.5, which is still at or below zero, so playback starts at once.
    /// </summary>
    public virtual void SetDelay( float _delay, bool _recurseToChildren )
    {
        remainingDelay += _delay;

        if( _recurseToChildren )
        {
            foreach( SoundBase child in childSounds )
            {
                child.SetDelay( _delay, true );
            }
        }
    }

    /// <summary>
    /// Children receive the delay only when _recurseToChildren is set, but they are always marked
    /// as playing.
    /// </summary>
    public virtual void Play( float _delay, bool _recurseToChildren )
    {
        SetDelay( _delay, _recurseToChildren );
        isPlaying = true;
        isPaused = false;

        foreach( SoundBase child in childSounds )
        {
            child.Play();
        }
    }

    public virtual void Play()
    {
        isPlaying = true;
        isPaused = false;

        foreach( SoundBase child in childSounds )
        {
            child.Play();
        }
    }

    /// <summary>
    /// Turning looping off lets the source halt, and afterward Loops reads false.
    /// </summary>
    public virtual void Stop()
    {
        remainingDelay = -100;
        isPlaying = false;

        foreach ( SoundBase child in childSounds )
        {
            child.Stop();
        }

        soundObject.loop = false;
        soundObject.Stop();
    }

    public virtual void Pause()
    {
        isPaused = true;

        foreach ( SoundBase child in childSounds )
        {
            child.Pause();
        }

        soundObject.Pause();
    }

    #endregion Play/Stop/Pause

    /// <summary>
    /// Both branches fire the follow-up sounds the same way. They differ only in whether
    /// destruction waits for descendants to finish.
    /// </summary>
    protected virtual void SoundEnds()
    {
        if( Loops )
        {
            Stop();
            Play();
        }
        else
        {
            hasEnded = true;
            if( parentSound == null )
            {
                if( waitsForChildren )
                {
                    if( !ChildrenArePlaying() )
                    {
                        foreach( SoundBase firingSound in firingSounds )
                        {
                            // Follow-up sounds are registered with the manager only at this point,
                            // so the manager processes them only after this sound ends.
                            firingSound.RegWithManager( true );
                            firingSound.Play();
                        }
                        Destroy();
                    }
                }
                else
                {
                    foreach( SoundBase firingSound in firingSounds )
                    {
                        firingSound.RegWithManager( true );
                        firingSound.Play();
                    }
                    Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Unregistering keeps the manager from processing a sound that is being destroyed.
    /// </summary>
    public override void Destroy()
    {
        GameObject.Destroy( soundObject.gameObject );
        RegWithManager( false );
        base.Destroy();
    }

    #region Accessors

    /// <summary>
    /// The child is unregistered because its parent now drives its Process calls.
    /// </summary>
    public virtual void AddChildSound( SoundBase _child )
    {
        _child.parentSound = this;
        _child.RegWithManager( false );
        childSounds.Add( _child );
        AddChild( _child );
    }

    /// <summary>
    /// The removed child is not re-registered, so nothing processes it until RegWithManager(true)
    /// is called on it.
    /// </summary>
    public virtual void RemoveChildSound( SoundBase _child )
    {
        _child.parentSound = null;
        childSounds.Remove( _child );
        RemoveChild( _child );
    }

    public virtual void AddEndFiringSound( SoundBase _anim )
    {
        firingSounds.Add( _anim );
    }

    public virtual void RemoveEndFiringAnim( SoundBase _anim )
    {
        firingSounds.Remove( _anim );
    }

    /// <summary>
    /// Each effect is bound to this sound and then runs on every Process call, before the children
    /// are processed.
    /// </summary>
    public virtual void AddSoundEffect( SoundEffectBase _soundEffect )
    {
        soundEffects.Add( _soundEffect );
        _soundEffect.SetupEffect( this );
    }

    #endregion Accessors
}
