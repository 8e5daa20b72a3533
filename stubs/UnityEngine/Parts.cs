// Stand-in for the Unity engine (not Unity itself): the transform, and the other parts the scripts
// touch, kept as plain data (nothing is drawn, played or simulated).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// The parent only holds the hierarchy: positions are world ones, so local values equal them.
	public class Transform : Component
	{
		public Transform parent { get; set; }
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		// Moves in local space.
		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		// Turns in local space, by degrees.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float pitch { get; set; } = 1f;
		public bool mute { get; set; }
		public bool isPlaying { get; private set; }

		// Remembers that the clip plays.
		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Shader shader { get; set; }

		public void SetColor(string name, Color value)
		{
			colors[name] = value;
		}

		public Color GetColor(string name)
		{
			return colors.TryGetValue(name, out Color value) ? value : Color.white;
		}
	}

	public class Renderer : Component
	{
		Material own;

		// The renderer's own material.
		public Material material => own ??= new Material();
	}

	public class Texture2D : Object
	{
		public int width { get; }
		public int height { get; }

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture };
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
	}

	// A box around its object's position; the host uses it to report contacts.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
	}

	public class Collision
	{
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; }
	}

	public class ParticleSystem : Component
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
