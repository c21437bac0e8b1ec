/*
 * Plain stand-in for the Unity 4 engine, not the engine: the built-in components and assets the
 * game's scripts use. There is no renderer, physics or sound device: components hold their
 * values, and what a player would see or hear is logged as one line ("audio:", "anim:").
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool playOnAwake = true;
		/// <summary>
		/// Here isPlaying stays true after Play until Stop is called, unlike Unity, where it turns
		/// false once the clip ends.
		/// </summary>
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Player.Log("audio", name + (clip != null ? " plays " + clip.name : " plays"));
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Player.Log("audio", name + " plays " + (oneShot != null ? oneShot.name : "nothing"));
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public sealed class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string stateName]
		{
			get
			{
				if (!states.TryGetValue(stateName, out AnimationState state)) states[stateName] = state = new AnimationState();
				return state;
			}
		}

		public void Play()
		{
			Player.Log("anim", name + " plays");
		}
	}

	public enum LightShadows
	{
		None,
		Hard
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public LightShadows shadows;
	}

	public class Material : Object
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Color color = new Color(1, 1, 1, 1);

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			floats = new Dictionary<string, float>(source.floats);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Vector2 mainTextureOffset
		{
			get { return offsets.TryGetValue("_MainTex", out Vector2 v) ? v : Vector2.zero; }
			set { offsets["_MainTex"] = value; }
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}

		public void SetFloat(string propertyName, float value)
		{
			floats[propertyName] = value;
		}

		public float GetFloat(string propertyName)
		{
			return floats.TryGetValue(propertyName, out float v) ? v : 0;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		[NonSerialized] private bool instanced;
		public int lightmapIndex = 255;
		public bool enabled = true;

		// Like the engine, the first use gives this renderer a material of its own.
		public Material material
		{
			get
			{
				if (!instanced)
				{
					sharedMaterial = new Material(sharedMaterial);
					instanced = true;
				}
				return sharedMaterial;
			}
			set
			{
				sharedMaterial = value;
				instanced = true;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public Bounds bounds
		{
			// Bounds here are always a unit box at the transform's position, unlike Unity, where
			// they come from the collider's shape and scale.
			get { return new Bounds { center = transform.position, size = Vector3.one }; }
		}
	}

	public class CharacterController : Collider
	{
		// No physics: the move is applied as it is, without collisions.
		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class Rigidbody : Component
	{
		public bool sleeping;

		public void Sleep()
		{
			sleeping = true;
		}

		public void WakeUp()
		{
			sleeping = false;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float farClipPlane = 1000;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.camera != null) return go.camera;
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float aspect = (float)Screen.width / Screen.height;
			float sx = p.x / (p.z * tan * aspect);
			float sy = p.y / (p.z * tan);
			return new Vector3((sx + 1) / 2 * Screen.width, (sy + 1) / 2 * Screen.height, p.z);
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public enum TextureFormat
	{
		RGB24 = 3
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// The format and mipmap arguments are ignored in this stub; Unity creates the texture with
		/// that format and mip chain.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
	}

	public class Mesh : Object
	{
		private Vector3[] points = new Vector3[0];
		public Bounds bounds;

		public Vector3[] vertices
		{
			get { return (Vector3[])points.Clone(); }
			set { points = (Vector3[])value.Clone(); }
		}

		// No renderer: the mesh keeps no normals.
		public void RecalculateNormals()
		{
		}

		public void RecalculateBounds()
		{
			if (points.Length == 0) return;
			Vector3 min = points[0], max = points[0];
			foreach (Vector3 p in points)
			{
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
			bounds = new Bounds { center = (min + max) / 2, size = max - min };
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}
}
