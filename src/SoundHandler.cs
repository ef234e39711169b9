/*
 * Turns audio events into sound effects: each handler builds a file path under sounds/SFX, creates
 * a SoundBase and plays it after the event's delay. Some paths end in a letter picked at random so
 * repeated sounds vary. The only state kept between events is fireballLoop, the single looping
 * fireball sound, which the start, end-loop and hit handlers pass between them. Load and cancel
 * pairs share the Player_Buff sound: load starts it, and cancel finds an instance through
 * SoundManager.GetSound and adds a half-second fade-out instead of stopping it outright.
 */
using UnityEngine;

public class SoundHandler : GameEventHandler
{
	/// <summary>
	/// Holds the fireball loop that is currently scheduled or playing, or null; a new fireball
	/// start replaces it, and an end-loop or hit event clears it.
	/// </summary>
	protected SoundBase fireballLoop;
	
	public SoundHandler():base(1)
	{
		typeList.Add(typeof(AudioEnemyHitEvent));
		typeList.Add(typeof(AudioPlayerHitEvent));
		typeList.Add(typeof(AudioFireballStartEvent));
		typeList.Add(typeof(AudioFireballEndLoopEvent));
		typeList.Add(typeof(AudioFireballHitEvent));
		typeList.Add(typeof(AudioPotionQuaffEvent));
		typeList.Add(typeof(AudioPickupEvent));
		typeList.Add(typeof(AudioDeathProtectEvent));
		typeList.Add(typeof(AudioFirstStrikeCastEvent));
		typeList.Add(typeof(AudioHealCastEvent));
		typeList.Add(typeof(AudioKnockBackLoadEvent));
		typeList.Add(typeof(AudioKnockBackCancelEvent));
		typeList.Add(typeof(AudioKnockBackEvent));
		typeList.Add(typeof(AudioKnockBackHitEvent));
		typeList.Add(typeof(AudioPetrifyLoadEvent));
		typeList.Add(typeof(AudioPetrifyCancelEvent));
		typeList.Add(typeof(AudioMightCastEvent));
		typeList.Add(typeof(AudioWallBreakEvent));
		typeList.Add(typeof(AudioWallBreakLoadEvent));
		typeList.Add(typeof(AudioWallBreakCancelEvent));
		typeList.Add(typeof(AudioLemmisiCastEvent));
		typeList.Add(typeof(AudioSummonCastEvent));
		typeList.Add(typeof(AudioTeleportLoadEvent));
		typeList.Add(typeof(AudioTeleportCancelEvent));
		typeList.Add(typeof(AudioTeleportCastEvent));
		typeList.Add(typeof(AudioBuffEvent));
		typeList.Add(typeof(AudioDebuffEvent));
		typeList.Add(typeof(AudioLevelUpEvent));
		typeList.Add(typeof(AudioPietyGainEvent));
		typeList.Add(typeof(AudioPietyLossEvent));
		typeList.Add(typeof(AudioGoldPickupEvent));
		typeList.Add(typeof(AudioBossKillEvent));
		typeList.Add(typeof(AudioDodgeEvent));
		typeList.Add(typeof(AudioSpellFailEvent));
		typeList.Add(typeof(AudioConvertItemEvent));
		typeList.Add(typeof(AudioConvertFullEvent));
		typeList.Add(typeof(AudioPickupItemEvent));
		typeList.Add(typeof(AudioManaburnEvent));
		typeList.Add(typeof(AudioCorrosionEvent));
		typeList.Add(typeof(AudioPoisonEvent));
		typeList.Add(typeof(AudioLifestealEvent));
		typeList.Add( typeof(AudioWeakenEvent));
		typeList.Add(typeof(AudioDeathProtectOn));
		typeList.Add(typeof(AudioDeathProtectOff));
		
		fireballLoop = null;
	}
	
	public virtual void ProcessGameEvent(AudioEnemyHitEvent _event)
	{
		string filename = "sounds/SFX/Monster_Hit_Normal_";
		string variations = "AB";
		// Random.Range with integer bounds excludes the upper bound, so the index is 0 or 1 and
		// the path ends in A or B, for example sounds/SFX/Monster_Hit_Normal_B.
		filename += variations.Substring(Random.Range(0, variations.Length),1);
		
		SoundBase sound = SoundBase.CreateNew(true, filename);
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPlayerHitEvent _event)
	{
		string filename;
		string variations;
		
		// Strength 0 picks the weak set and 2 the strong set; any other value, including 1 or a
		// negative number, falls through to the normal set, which has three variants, A to C.
		if (_event.strength == 0)
		{
			filename = "sounds/SFX/Player_Hit_Weak_";
			variations = "AB";
			filename += variations.Substring(Random.Range(0, variations.Length),1);
		}
		else if (_event.strength == 2)
		{
			filename = "sounds/SFX/Player_Hit_Strong_";
			variations = "AB";
			filename += variations.Substring(Random.Range(0, variations.Length),1);
		}
		else
		{
			filename = "sounds/SFX/Player_Hit_Normal_";
			variations = "ABC";
			filename += variations.Substring(Random.Range(0, variations.Length),1);
		}
		
		SoundBase sound = SoundBase.CreateNew(true, filename);
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioFireballStartEvent _event)
	{
		SoundBase start = SoundBase.CreateNew(true, "sounds/SFX/Fireball_Cast_Start");
		start.Play(_event.delay, true);
		
		// Any loop left from an earlier cast is stopped first, with looping turned off before
		// Stop, so at most one fireball loop is tracked and the field is not overwritten while its
		// sound still runs.
		if (fireballLoop != null)
		{
			fireballLoop.Loops = false;
			fireballLoop.Stop();
			fireballLoop = null;
		}
		fireballLoop = SoundBase.CreateNew(true, "sounds/SFX/Fireball_Cast_Loop");
		fireballLoop.Loops = true;
		// The loop is scheduled two units after the start sound; with an event delay of 0.5 it is
		// played at 0.5 + 2 = 2.5.
		fireballLoop.Play(_event.delay + 2, true);
		
		Debug.Log("Sound delayed for..." + _event.delay.ToString());
	}
	
	public virtual void ProcessGameEvent(AudioFireballEndLoopEvent _event)
	{
		if (fireballLoop != null)
		{
			// A loop that is not playing, for instance one still waiting out its delay, is stopped
			// at once; a playing one gets a FadeOutSoundEffect of 0.5 instead.
			if (!fireballLoop.SoundObject.isPlaying)
			{
				fireballLoop.Stop();
			}
			else
			{
				FadeOutSoundEffect fader = new FadeOutSoundEffect(0.5f, true);
				fireballLoop.AddSoundEffect(fader);
			}
			
			// Cleared in both cases, so a later start or hit no longer touches this sound.
			fireballLoop = null;
			
			// The start sound is faded too, but only when a loop existed; an end-loop event with
			// no tracked loop does nothing at all.
			SoundBase start = SoundManager.GetSound("sounds/SFX/Fireball_Cast_Start");
			if (start != null)
			{
				FadeOutSoundEffect fader2 = new FadeOutSoundEffect(0.5f, true);
				start.AddSoundEffect(fader2);
			}
		}
	}
	
	public virtual void ProcessGameEvent(AudioFireballHitEvent _event)
	{
		// Unlike the end-loop handler, a hit stops the loop at once without fading, then plays the
		// impact sound.
		if (fireballLoop != null)
		{
			fireballLoop.Loops = false;
			fireballLoop.Stop();
			fireballLoop = null;
		}
		
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Fireball_Hit");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioDeathProtectEvent _event)
	{
		// This event uses the generic buff sound; the On and Off events further down use their own
		// cast and save files.
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioFirstStrikeCastEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioHealCastEvent _event)
	{
		// Heal layers two sounds at the same delay: the health pickup sound and the generic buff
		// sound.
		SoundBase healSound = SoundBase.CreateNew(true, "sounds/SFX/Health_Pickup");
		healSound.Play(_event.delay, true);
		SoundBase buffSound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		buffSound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioKnockBackLoadEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioKnockBackCancelEvent _event)
	{
		// Fades the buff sound started by the matching load event; if SoundManager returns null,
		// nothing happens.
		SoundBase sound = SoundManager.GetSound("sounds/SFX/Player_Buff");
		if (sound != null)
		{
			FadeOutSoundEffect fader = new FadeOutSoundEffect(0.5f, true);
			sound.AddSoundEffect(fader);
		}
	}
	
	public virtual void ProcessGameEvent(AudioKnockBackEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Knockback");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioKnockBackHitEvent _event)
	{
		// A single hit plays one weak variant 0.2 after the event delay.
		if (!_event.hitTwice)
		{
			string filename = "sounds/SFX/Player_Hit_Weak_";
			string variations = "AB";
			filename += variations.Substring(Random.Range(0, variations.Length),1);
			
			SoundBase sound = SoundBase.CreateNew(true, filename);
			sound.Play(_event.delay + 0.2f, true);
		}
		else
		{
			// For a double hit, the two offsets always add up to 0.3; a random draw of 0.1 plays A
			// at delay + 0.1 and B at delay + 0.2.
			float delay = Random.RandomRange(0f,0.3f);
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Hit_Weak_A");
			sound.Play(_event.delay + delay, true);
			SoundBase sound2 = SoundBase.CreateNew(true, "sounds/SFX/Player_Hit_Weak_B");
			sound2.Play(_event.delay + (0.3f-delay), true);
		}
	}
	
	public virtual void ProcessGameEvent(AudioPetrifyLoadEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPetrifyCancelEvent _event)
	{
		// Same half-second fade as the knockback cancel, applied to whichever Player_Buff sound
		// SoundManager returns.
		SoundBase sound = SoundManager.GetSound("sounds/SFX/Player_Buff");
		if (sound != null)
		{
			FadeOutSoundEffect fader = new FadeOutSoundEffect(0.5f, true);
			sound.AddSoundEffect(fader);
		}
	}
	
	public virtual void ProcessGameEvent(AudioMightCastEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioWallBreakLoadEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioWallBreakCancelEvent _event)
	{
		SoundBase sound = SoundManager.GetSound("sounds/SFX/Player_Buff");
		if (sound != null)
		{
			FadeOutSoundEffect fader = new FadeOutSoundEffect(0.5f, true);
			sound.AddSoundEffect(fader);
		}
	}
	
	public virtual void ProcessGameEvent(AudioLemmisiCastEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioSummonCastEvent _event)
	{
		// Summon plays the buff sound, then the teleport sound 0.1 later.
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
		SoundBase sound2 = SoundBase.CreateNew(true, "sounds/SFX/Teleport");
		sound2.Play(_event.delay + 0.1f, true);
	}
	
	public virtual void ProcessGameEvent(AudioTeleportLoadEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioTeleportCancelEvent _event)
	{
		SoundBase sound = SoundManager.GetSound("sounds/SFX/Player_Buff");
		if (sound != null)
		{
			FadeOutSoundEffect fader = new FadeOutSoundEffect(0.5f, true);
			sound.AddSoundEffect(fader);
		}
	}
	
	public virtual void ProcessGameEvent(AudioTeleportCastEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Teleport");
		sound.Play(_event.delay, true);
	}
	
	/// <summary>
	/// The poison load, cancel and cast handlers follow the same buff-then-fade pattern, and the
	/// cast uses the debuff sound.
	/// </summary>
	public virtual void ProcessGameEvent(AudioPoisonLoadEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPoisonCancelEvent _event)
	{
		SoundBase sound = SoundManager.GetSound("sounds/SFX/Player_Buff");
		if (sound != null)
		{
			FadeOutSoundEffect fader = new FadeOutSoundEffect(0.5f, true);
			sound.AddSoundEffect(fader);
		}
	}
	
	public virtual void ProcessGameEvent(AudioPoisonCastEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Debuff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPotionQuaffEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Quaff_Potion");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPickupEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Health_Pickup");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioGoldPickupEvent _event)
	{
		string filename = "sounds/SFX/Gold_Pickup_";
		string variations = "ABC";
		// There are three gold variants, so Random.Range(0, 3) gives an index from 0 to 2 and a
		// path ending in A, B or C.
		filename += variations.Substring(Random.Range(0, variations.Length),1);
		
		SoundBase sound = SoundBase.CreateNew(true, filename);
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioWallBreakEvent _event)
	{
		// Without useBoth, one random crumble plays; with it, both A and B start together at the
		// same delay.
		if (!_event.useBoth)
		{
			string filename = "sounds/SFX/Wall_Crumble_";
			string variations = "AB";
			filename += variations.Substring(Random.Range(0, variations.Length),1);
			
			SoundBase sound = SoundBase.CreateNew(true, filename);
			sound.Play(_event.delay, true);
		}
		else
		{
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Wall_Crumble_A");
			sound.Play(_event.delay, true);
			SoundBase sound2 = SoundBase.CreateNew(true, "sounds/SFX/Wall_Crumble_B");
			sound2.Play(_event.delay, true);
		}
	}
	
	public virtual void ProcessGameEvent(AudioBuffEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Buff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioDebuffEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Player_Debuff");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioLevelUpEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Level_Up");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPietyGainEvent _event)
	{
		// Piety sounds do not stack: while SoundManager still finds a Piety_Gain sound, further
		// gain events play nothing.
		if (SoundManager.GetSound("sounds/SFX/Piety_Gain") == null)
		{
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Piety_Gain");
			sound.Play(_event.delay, true);
		}
	}
	
	public virtual void ProcessGameEvent(AudioPietyLossEvent _event)
	{
		// Same rule for losses, checked against the Piety_Loss sound.
		if (SoundManager.GetSound("sounds/SFX/Piety_Loss") == null)
		{
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Piety_Loss");
			sound.Play(_event.delay, true);
		}
	}
	
	public virtual void ProcessGameEvent(AudioBossKillEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Boss_Kill");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioDodgeEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Dodge");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioSpellFailEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Spell_Fail");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioConvertItemEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Convert_Item");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioConvertFullEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Convert_Full");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioPickupItemEvent _event)
	{
		// Stacking takes precedence: an item that is both stacking and magical plays the stacking
		// sound.
		if (_event.stacking)
		{
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Pickup_Item_Stacking");
			sound.Play(_event.delay, true);
		}
		else if (_event.magical)
		{
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Pickup_Item_Magical");
			sound.Play(_event.delay, true);
		}
		else 
		{
			SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Pickup_Item_Physical");
			sound.Play(_event.delay, true);
		}
	}
	
	public virtual void ProcessGameEvent(AudioManaburnEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Manaburn");
		sound.Play(_event.delay, true);
	}
	public virtual void ProcessGameEvent(AudioCorrosionEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Corrosion");
		sound.Play(_event.delay, true);
	}
	public virtual void ProcessGameEvent(AudioPoisonEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Poison");
		sound.Play(_event.delay, true);
	}
	public virtual void ProcessGameEvent(AudioLifestealEvent _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Life_Stolen");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioWeakenEvent _event)
	{
		// Weaken reuses the Life_Stolen file from the lifesteal handler.
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Life_Stolen");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioDeathProtectOn _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Death_Protect_Cast");
		sound.Play(_event.delay, true);
	}
	
	public virtual void ProcessGameEvent(AudioDeathProtectOff _event)
	{
		SoundBase sound = SoundBase.CreateNew(true, "sounds/SFX/Death_Protect_Save");
		sound.Play(_event.delay, true);
	}
}
