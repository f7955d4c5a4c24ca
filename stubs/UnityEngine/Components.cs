// Stand-in for the Unity engine's components and assets (UnityEngine): legacy GUI, camera,
// renderers and materials, audio and animation. Plain data, except HitTest, AudioSource.isPlaying
// and Animation's states, which follow time as Unity's do. No picture and no sound. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }
	public class ParticleEmitter : Component { }
	public class AudioListener : Behaviour { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		/// <summary>
		/// The texture given is dropped in this stub, unlike Unity, where the material keeps it as
		/// its main texture.
		/// </summary>
		public Texture mainTexture { set { } }
		/// <summary>
		/// Any property name sets the main color in this stub; Unity sets only the named property,
		/// and the main color is the one named "_Color".
		/// </summary>
		public void SetColor(string propertyName, Color color) { this.color = color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class TrailRenderer : Renderer
	{
		/// <summary>
		/// The trail's time is dropped in this stub, unlike Unity, which keeps it.
		/// </summary>
		public float time { set { } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, farClipPlane = 1000, orthographicSize = 5;
		public float[] layerCullDistances = new float[32];
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class GUIElement : Behaviour
	{
		internal virtual Rect ScreenRect() { return new Rect(); }

		// The element's rectangle: its transform's viewport position plus its pixel inset.
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = ScreenRect();
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r.Contains(screenPosition);
		}
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		internal Texture shown;
		public Texture texture { set { shown = value; } }
		internal override Rect ScreenRect() { return pixelInset; }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
		public Vector2 pixelOffset;
		internal override Rect ScreenRect() { return new Rect(pixelOffset.x, pixelOffset.y, 10 * text.Length, 20); }
	}

	public class AudioSource : Behaviour
	{
		// Placeholder clips all last this long.
		internal const float ClipLength = 2;
		internal float playTime = -1;
		public float volume = 1, pitch = 1;
		public void Play() { playTime = 0; }
		public void Stop() { playTime = -1; }
		public bool isPlaying { get { return playTime >= 0; } }
		/// <summary>
		/// Nothing plays in this stub, unlike Unity, which plays the clip at that position from a
		/// temporary audio source.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
		internal override void Tick(float dt)
		{
			if (playTime >= 0) { playTime += dt * pitch; if (playTime > ClipLength) playTime = -1; }
		}
		internal override string State() { return isPlaying ? "playing audio" : null; }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }

	public class AnimationState
	{
		// Placeholder clips all last this long.
		internal const float ClipLength = 1;
		internal bool playing;
		internal WrapMode wrap;
		public float speed = 1, time;
		public float normalizedTime { get { return time / ClipLength; } set { time = value * ClipLength; } }
		public WrapMode wrapMode { set { wrap = value; } }
	}

	public class Animation : Behaviour
	{
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool Play(string name)
		{
			foreach (AnimationState s in states.Values) s.playing = false;
			AnimationState st = this[name];
			st.playing = true;
			st.time = 0;
			return true;
		}

		public void CrossFade(string name) { CrossFade(name, 0.3f); }

		// Without blending, a cross-fade switches to the state; one already playing goes on.
		public void CrossFade(string name, float fadeLength)
		{
			if (!IsPlaying(name)) Play(name);
		}

		public bool IsPlaying(string name) { return states.ContainsKey(name) && states[name].playing; }
		public bool isPlaying { get { return states.Values.Any(s => s.playing); } }
		public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.time = 0; } }

		internal override void Tick(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing) continue;
				s.time += dt * s.speed;
				if (s.wrap != WrapMode.Loop && s.wrap != WrapMode.PingPong && (s.time > AnimationState.ClipLength || s.time < 0)) s.playing = false;
			}
		}

		internal override string State()
		{
			string playing = string.Join(",", states.Where(s => s.Value.playing).Select(s => s.Key));
			return playing.Length > 0 ? "playing " + playing : null;
		}
	}
}
