// Stand-in for Unity's built-in components and assets (renderers, colliders, Rigidbody, Camera, Animator,
// ParticleSystem, AudioSource, UnityEngine.UI's Image and Text): they hold the data the game sets and reads.
// Nothing is drawn, and physics contacts are delivered by the host as messages.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Sprite : Object { }
	public class Mesh : Object { }
	public class AudioClip : Object { }
	public class RuntimeAnimatorController : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
	}

	// What OnCollision* receives: the other object's collider.
	public class Collision
	{
		public Collider collider;
		public Collision(Collider collider) { this.collider = collider; }
		public Transform transform { get { return collider.transform; } }
	}

	// Velocity moves the transform each frame; gravity and contacts are not solved.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		// One 0.02 s fixed step on mass 1.
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public Color backgroundColor;
		// A plain mapping: screen pixels to world units at 1/100, around the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + new Vector3(p.x / 100f, p.y / 100f, p.z); }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public readonly HashSet<string> triggers = new HashSet<string>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetTrigger(string name) { triggers.Add(name); }
		public void ResetTrigger(string name) { triggers.Remove(name); }
	}

	public class ParticleSystem : Component
	{
		public struct Particle
		{
			public Color color;
		}

		public Color startColor = Color.white;
		public List<Particle> particles = new List<Particle>();
		public int particleCount { get { return particles.Count; } }

		public int GetParticles(Particle[] into)
		{
			int n = System.Math.Min(into.Length, particles.Count);
			for (int i = 0; i < n; i++) into[i] = particles[i];
			return n;
		}

		public void SetParticles(Particle[] from, int count)
		{
			particles.Clear();
			for (int i = 0; i < count && i < from.Length; i++) particles.Add(from[i]);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }
		// Every clip that has been played, in order.
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void Play() { if (enabled) { isPlaying = true; played.Add(clip); } }
		public void Stop() { isPlaying = false; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}
