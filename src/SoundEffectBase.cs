/*
 * SetupEffect binds a SoundBase for subclasses, and ProcessEffect does nothing unless a subclass
 * overrides it.
 */
using CodeControl;
using Ionic.Zlib;

public class SoundEffectBase
{	
	protected SoundBase soundBase;
	
	public SoundEffectBase()
	{
	}
	
	public virtual void SetupEffect(SoundBase _soundBase)
	{
		soundBase = _soundBase;
	}	
	
	public virtual void ProcessEffect()
	{
	}
}
