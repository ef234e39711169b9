// Stand-in for UnityEngine.AudioSource: keeps clip, volume and loop; plays silently in game time (Time.time), so
// a clip that does not loop stops by itself once its length has passed.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		private float volumeLevel = 1f;
		private bool playing;
		private float startTime;
		private float pausedAt;
		private bool paused;

		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;

		public float volume
		{
			get { return volumeLevel; }
			set { volumeLevel = System.Math.Clamp(value, 0f, 1f); }
		}

		// Seconds played into the clip; 0 when stopped.
		public float time
		{
			get
			{
				if (paused)
				{
					return pausedAt;
				}
				if (!isPlaying)
				{
					return 0f;
				}
				float elapsed = Time.time - startTime;
				float length = ClipLength;
				return (loop && length > 0f) ? elapsed % length : elapsed;
			}
		}

		public bool isPlaying
		{
			get
			{
				if (!playing || paused)
				{
					return false;
				}
				if (!loop && Time.time - startTime >= ClipLength)
				{
					playing = false;
				}
				return playing;
			}
		}

		// Starts over, or resumes where Pause left it.
		public void Play()
		{
			startTime = paused ? Time.time - pausedAt : Time.time;
			paused = false;
			playing = clip != null;
		}

		public void Stop()
		{
			playing = false;
			paused = false;
		}

		public void Pause()
		{
			if (isPlaying)
			{
				pausedAt = time;
				paused = true;
			}
		}

		private float ClipLength
		{
			get { return clip == null ? 0f : clip.length; }
		}
	}
}
