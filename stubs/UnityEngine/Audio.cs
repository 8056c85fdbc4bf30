// A stand-in for the Unity engine: silent audio clips and sources, an animator with nothing to
// animate, and the UI's text and image, kept as plain values for the host to show.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public int samples { get; private set; }
		public int frequency { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
	}

	/// <summary>While playing, timeSamples advances by frequency / 60 each frame; it stops at the clip's end.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public int timeSamples { get; set; }

		public void Play()
		{
			isPlaying = clip != null;
			timeSamples = 0;
		}

		public void Stop()
		{
			isPlaying = false;
			timeSamples = 0;
		}

		internal void Advance()
		{
			if (!isPlaying) return;
			timeSamples += clip.frequency / 60;
			if (timeSamples >= clip.samples) Stop();
		}
	}

	/// <summary>There is no art, so a parameter set here changes nothing.</summary>
	public class Animator : Behaviour
	{
		public void SetInteger(string name, int value) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}
