/*
 * A Unity component that keeps a static list of live sounds and a cache of AudioClips keyed by
 * path. The static AddSound and RemoveSound calls only fill buffers. Each Update first merges
 * those buffers into the live list, then applies any pending play, stop, pause or kill request,
 * then advances every sound by the frame time. The static collections are created in Awake, and
 * before that AddSound and RemoveSound quietly do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour 
{
	//Static variables
	private static List<SoundBase> Sounds;
	private static List<SoundBase> addedSoundBuffer;
	private static List<SoundBase> removedSoundsBuffer;
	/// <summary>
	/// Holds one pending bulk command. A later PlayAll, PauseAll, StopAll or KillAll call before
	/// the next Update replaces an earlier one.
	/// </summary>
	private static SoundControl nextFrame = SoundControl.none;
	protected static Dictionary<string, AudioClip> audioLibrary;
	
	void Awake() 
	{
		Sounds = new List<SoundBase>();
		addedSoundBuffer = new List<SoundBase>();
		removedSoundsBuffer = new List<SoundBase>();
		audioLibrary = new Dictionary<string, AudioClip>();
	}
	
	void Update () 
	{
		// The list is updated before processing so that sounds added since the last frame are
		// processed this frame.
		this.UpdateSoundList();
		
		foreach(SoundBase sound in Sounds) 
		{
			sound.Process(Time.deltaTime);	
		}
	}
	
	private void UpdateSoundList()
	{
		//Add new sounds
		foreach (SoundBase buffSound in addedSoundBuffer)
		{
			Sounds.Add(buffSound);
		}
		
		//Remove sounds
		foreach (SoundBase sound in removedSoundsBuffer)
		{
			// Removals run after additions, so a sound added and removed in the same frame ends up
			// out of the list.
			Sounds.Remove(sound);
		}
		
		addedSoundBuffer.Clear();
		removedSoundsBuffer.Clear();
		
		//See if sounds need to pause/play
		if (nextFrame == SoundControl.playAll)
		{
			foreach (SoundBase sound in Sounds) 
			{
				sound.Play();
			}
			
			nextFrame = SoundControl.none;
		}
		
		if (nextFrame == SoundControl.stopAll)
		{
			foreach (SoundBase sound in Sounds) 
			{
				sound.Stop();
			}
			
			nextFrame = SoundControl.none;
		}
		
		if (nextFrame == SoundControl.pauseAll)
		{
			foreach (SoundBase sound in Sounds) 
			{
				sound.Pause();
			}
			
			nextFrame = SoundControl.none;
		}
		
		if (nextFrame == SoundControl.killAll)
		{
			foreach (SoundBase sound in Sounds) 
			{
				sound.Destroy();	
			}
			
			nextFrame = SoundControl.none;
		}
	}
	
	public static void AddSound(SoundBase _newSound)
	{
		if (addedSoundBuffer != null)
		{
			bool canAdd = true;
			
			// Duplicates are checked by SoundPath only within the pending buffer, not against
			// Sounds. A sound whose path is already live can still be added.
			foreach (SoundBase sound in addedSoundBuffer)
			{
				if (_newSound.SoundPath == sound.SoundPath)
				{
					canAdd = false;	
				}
			}

			if (canAdd)
			{
				addedSoundBuffer.Add(_newSound);
			}
		}
	}
	
	public static void RemoveSound(SoundBase _Sound)
	{
		if (removedSoundsBuffer != null)
		{
			removedSoundsBuffer.Add(_Sound);
		}
	}
		
	/// <summary>
	/// Searches live sounds first and then those still waiting to be merged, returning the first
	/// sound with a matching path, or null.
	/// </summary>
	public static SoundBase GetSound(string _path)
	{
		foreach (SoundBase sound in Sounds)
		{
			if (sound.SoundPath == _path)
			{
				return sound;
			}
		}
		
		foreach (SoundBase sound in addedSoundBuffer)
		{
			if (sound.SoundPath == _path)
			{
				return sound;
			}
		}
		
		return null;
	}
	
	public static void PlayAll()
	{
		nextFrame = SoundControl.playAll;
	}
	
	public static void PauseAll()
	{
		nextFrame = SoundControl.pauseAll;
	}
	
	public static void StopAll()
	{
		nextFrame = SoundControl.stopAll;
	}
	
	public static void KillAll()
	{
		nextFrame = SoundControl.killAll;
	}
	
	public static AudioClip LoadAudioClip(string _path)
    {
        AudioClip soundClip;
        // Each path is loaded from Resources once. The first result is stored and returned on
        // every later call with that path.
        if (audioLibrary.ContainsKey(_path))
        {
            soundClip = audioLibrary[_path];
        }
        else
        {
            soundClip = (AudioClip)Resources.Load(_path);
            audioLibrary.Add(_path, soundClip);
        }
        return soundClip;
    }
}
