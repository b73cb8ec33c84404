// Stand-in for the game engine's animation, sound, light and material components. Clips have no
// length here, and an AudioSource keeps what it played for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A clip plays until another is played or Stop is called.</summary>
	public class Animation : Behaviour
	{
		[NonSerialized] string playing;
		[NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] {
			get {
				if (!states.TryGetValue(name, out var state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public void Play(string animation) { playing = animation; }

		public void CrossFade(string animation) { playing = animation; }

		/// <summary>Waits behind the clip playing, or plays at once when none is.</summary>
		public void PlayQueued(string animation) { playing = playing ?? animation; }

		public void CrossFadeQueued(string animation) { PlayQueued(animation); }

		public void Stop() { playing = null; }

		public bool IsPlaying(string name) { return playing == name; }
	}

	public class AnimationState
	{
		public float speed = 1;
		public int layer;
		public WrapMode wrapMode;
	}

	public enum WrapMode { Default, Once }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>Host side: the clips played, in order (the stand-in's speaker).</summary>
		[NonSerialized] public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }

		public void Play() { played.Add(clip); }
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		[NonSerialized] Material own;

		public Material material { get { return own = own ?? new Material(); } }
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}
}
