// Stand-in for Unity's audio, camera, render, animation and asset types (UnityEngine). Nothing is drawn
// or heard: each keeps the plain state that the game's scripts set and read. A clip "plays" for its
// length in frames of the host's loop.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
		public float length = 1f;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;
		double playingUntil = -1;

		public void Play() {
			playingUntil = PlayerLoop.realTime + (clip != null ? clip.length : 0f);
		}
		public bool isPlaying { get { return PlayerLoop.realTime < playingUntil; } }
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class Camera : Behaviour {
		public float farClipPlane = 1000f;
		public static Camera main {
			get {
				GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}

	public static class RenderSettings {
		public static Material skybox;
		public static Color fogColor;
		public static float fogStartDistance, fogEndDistance;
	}

	public static class QualitySettings {
		public static int level;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) {
			Texture t;
			return textures.TryGetValue(propertyName, out t) ? t : null;
		}
	}

	public class Sprite : Object {
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) {
			Sprite s = new Sprite();
			s.name = texture.name;
			s.texture = texture;
			s.rect = rect;
			return s;
		}
	}

	public class AnimationClip : Object {}

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState(); }
		public AnimationState this[string name] {
			get {
				AnimationState s;
				return states.TryGetValue(name, out s) ? s : null;
			}
		}
	}

	public class Animator : Behaviour {
		public string state = "";
		Dictionary<string, int> integers = new Dictionary<string, int>();
		public void Play(string stateName) { state = stateName; }
		public void Stop() { state = ""; }
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { int v; return integers.TryGetValue(name, out v) ? v : 0; }
	}

	public class CanvasGroup : Behaviour {
		public float alpha = 1f;
	}

	public class RectTransform : Component {
		public Vector2 sizeDelta;
	}
}
