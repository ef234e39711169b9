// Stand-in for UnityEngine.Animation: keeps its clips by name and plays one in game time (Time.time) without moving
// anything; it stops playing once the clip's length has passed.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animation : Behaviour
	{
		private Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		private AnimationClip playingClip;
		private float startTime;

		public bool isPlaying
		{
			get
			{
				if (playingClip != null && Time.time - startTime >= playingClip.length)
				{
					playingClip = null;
				}
				return playingClip != null;
			}
		}

		public void AddClip(AnimationClip _clip, string _newName)
		{
			clips[_newName] = _clip;
		}

		// False when no clip has that name, as in Unity.
		public bool Play(string _animation)
		{
			AnimationClip clip;
			if (!clips.TryGetValue(_animation, out clip) || clip == null)
			{
				return false;
			}
			playingClip = clip;
			startTime = Time.time;
			return true;
		}

		public void Stop(string _name)
		{
			AnimationClip clip;
			if (clips.TryGetValue(_name, out clip) && clip == playingClip)
			{
				playingClip = null;
			}
		}
	}
}
