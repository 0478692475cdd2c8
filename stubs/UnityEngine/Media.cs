// Stand-in for the Unity engine, not the engine itself: animation clips, sound, materials and GUI parts.
// Nothing is drawn or heard: clips keep their time, sounds and texts are recorded for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PlayMode { StopAll }

	public class AnimationState
	{
		public float speed = 1;
		internal float length, time;
		internal bool loop, playing;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

		/// <summary>The host adds each clip the object carries, with its length in seconds.</summary>
		public void AddClip(string name, float length, bool loop = false) => clips[name] = new AnimationState { length = length, loop = loop };
		public AnimationState this[string name] => clips.GetValueOrDefault(name);

		/// <summary>Stops the other clips; a clip already playing is not rewound; a name with no clip plays nothing.</summary>
		public bool Play(string animation, PlayMode mode = PlayMode.StopAll)
		{
			if (!clips.TryGetValue(animation, out var state)) return false;
			foreach (var other in clips.Values.Where(s => s != state)) other.playing = false;
			if (!state.playing) state.time = 0;
			return state.playing = true;
		}

		/// <summary>Nothing is blended here: the clip takes over at once.</summary>
		public void CrossFade(string animation, float fadeLength = 0.3f) => Play(animation);
		public void Stop()
		{
			foreach (var state in clips.Values) state.playing = false;
		}
		public bool IsPlaying(string name) => clips.TryGetValue(name, out var state) && state.playing;
		public bool isPlaying => clips.Values.Any(s => s.playing);

		internal void Advance(float deltaTime)
		{
			foreach (var state in clips.Values.Where(s => s.playing))
			{
				state.time += deltaTime * state.speed;
				if (!state.loop && state.time >= state.length) state.playing = false;
			}
		}
	}

	public class AudioClip : Object { }
	public class Texture : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		/// <summary>Each clip played, with the volume it was played at.</summary>
		public readonly List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();
		public void PlayOneShot(AudioClip clip) => played.Add((clip, volume));
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Behaviour
	{
		Material own;
		public Material material { get => own ??= new Material(); set => own = value; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
	}

	/// <summary>Placed by its object's x and y as a fraction of the screen, plus its pixel inset.</summary>
	public class GUITexture : GUIElement
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			var p = transform.position;
			var r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}
	}

	public static class GUI
	{
		/// <summary>Nothing is drawn.</summary>
		public static void Box(Rect position, string text) { }

		/// <summary>True in the frame in which the host clicks (mouse button 0) inside the rect.</summary>
		public static bool Button(Rect position, string text) =>
			Input.down.Contains(KeyCode.Mouse0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
