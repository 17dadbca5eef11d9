// Stand-in for Unity's built-in components and assets: Renderer and Material, Texture, Sprite,
// AudioClip and AudioSource (no sound is made), CharacterController (moved by its velocity, which
// the host sets), and box colliders.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture (string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public Material (string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		Material[] own_materials = new Material[0];
		public bool enabled = true;

		/// <summary>This renderer's own materials: the same instances on every call.</summary>
		public Material[] materials {
			get => own_materials;
			set => own_materials = value.ToArray ();
		}

		internal override Component CloneFor (GameObject owner)
		{
			var copy = (Renderer)base.CloneFor (owner);
			copy.own_materials = own_materials.Select (m => new Material (m.name) { color = m.color, mainTexture = m.mainTexture }).ToArray ();
			return copy;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;

		public void Play () => isPlaying = true;

		public void Stop () => isPlaying = false;
	}

	public class CharacterController : Component
	{
		/// <summary>Set by the host, which drives the vehicle; the engine moves the object by it.</summary>
		public Vector3 velocity;
	}

	/// <summary>A box collider: size and center in local units, scaled by the object's scale.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal bool Overlaps (Collider other)
		{
			Vector3 a = transform.position + center, b = other.transform.position + other.center;
			Vector3 extent = Vector3.Scale (size, transform.lossyScale) * 0.5f + Vector3.Scale (other.size, other.transform.lossyScale) * 0.5f;
			return Math.Abs (a.x - b.x) <= Math.Abs (extent.x) && Math.Abs (a.y - b.y) <= Math.Abs (extent.y) && Math.Abs (a.z - b.z) <= Math.Abs (extent.z);
		}
	}

	public class Collision
	{
		public readonly Collider collider;

		public Collision (Collider collider) { this.collider = collider; }

		public Transform transform => collider.transform;
	}
}
