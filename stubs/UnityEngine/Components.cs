// Stand-in for Unity's built-in components and assets that the game's scripts use. They keep the
// state the scripts set (what plays, what is enabled, what was drawn) and draw or sound nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeAll = 126
	}

	/// <summary>No physics engine: the frame loop moves the body by its velocity, but along frozen axes.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		internal void Move(float deltaTime)
		{
			Vector3 v = velocity * deltaTime;
			transform.position += new Vector3(
				(constraints & RigidbodyConstraints.FreezePositionX) != 0 ? 0 : v.x,
				(constraints & RigidbodyConstraints.FreezePositionY) != 0 ? 0 : v.y,
				(constraints & RigidbodyConstraints.FreezePositionZ) != 0 ? 0 : v.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject o = Engine.objects.Find(c => c.activeInHierarchy && c.tag == "MainCamera" && c.GetComponent<Camera>() != null);
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public AudioClip lastOneShot;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum PlayMode { StopAll }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		public bool Play(string animation, PlayMode mode)
		{
			playing = animation;
			return true;
		}
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class LensFlare : Behaviour
	{
		public float brightness = 1;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>Draws nothing: each DrawTexture of the current OnGUI pass is kept with the colour it had.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static readonly List<Color> drawn = new List<Color>();
		public static void DrawTexture(Rect position, Texture image) { drawn.Add(color); }
	}

	public class SerializeField : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
