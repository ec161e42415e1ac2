// Stand-in for UnityEngine.AudioSource and AudioClip (Unity is not rebuilt here). No sound is made:
// the source prints what it plays and stops.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public float volume { get; set; } = 1f;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Debug.Log ("Audio playing: " + Name (clip) + (loop ? " (loop)" : "") + " at volume " + volume);
		}

		public void Stop ()
		{
			isPlaying = false;
			Debug.Log ("Audio stopped: " + Name (clip));
		}

		public void PlayOneShot (AudioClip oneShot)
		{
			Debug.Log ("Audio one shot: " + Name (oneShot) + " at volume " + volume);
		}

		static string Name (AudioClip audioClip)
		{
			return audioClip == null ? "nothing" : audioClip.name;
		}
	}

	// A named sound asset.
	public class AudioClip : Object
	{
	}
}
