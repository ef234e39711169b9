/*
 * Fades a playing sound to silence. SetupEffect binds the SoundBase and picks when the fade starts
 * and how long it lasts. Each later ProcessEffect call lowers the volume in a straight line and
 * sets HasEnded once it reaches zero.
 */
using CodeControl;
using Ionic.Zlib;

public class FadeOutSoundEffect : SoundEffectBase
{		
	protected float fadeOutLength;
	protected float fadeOutTimer;
	protected bool immediate;
	
	public FadeOutSoundEffect(float _fadeOutLength, bool _immediate)
	{
		fadeOutLength = _fadeOutLength;
		immediate = _immediate;
	}
	
	public override void SetupEffect(SoundBase _soundBase)
	{
		base.SetupEffect(_soundBase);

		// fadeOutTimer is the playback time at which the fade begins, or now if less time is left.
		fadeOutTimer = System.Math.Max(soundBase.SoundObject.time, soundBase.SoundObject.clip.length - fadeOutLength);
		// When immediate is set, the fade starts at the current playback time and ignores the
		// clip's end.
		if (immediate)
		{
			fadeOutTimer = soundBase.SoundObject.time;
		}
		// Shortens the fade to the time left, so the volume still reaches zero at the clip's end.
		// For example, a 10 s clip at 9 s with a length of 2 gives a timer of 9 and a length of 1.
		if (soundBase.SoundObject.clip.length - soundBase.SoundObject.time < fadeOutLength)
		{
			fadeOutLength = soundBase.SoundObject.clip.length - soundBase.SoundObject.time;
		}
	}
	
	public override void ProcessEffect()
	{
		if (soundBase.SoundObject.time >= fadeOutTimer)
		{
			// The volume goes from 1 at fadeOutTimer down to 0; with a length of 2 and 0.5 s
			// elapsed it is 0.75.
			soundBase.SoundObject.volume = (fadeOutLength - (soundBase.SoundObject.time - fadeOutTimer) ) / fadeOutLength;
		}
		if (soundBase.SoundObject.volume <= 0)
		{
			soundBase.HasEnded = true;
		}
	}
}
