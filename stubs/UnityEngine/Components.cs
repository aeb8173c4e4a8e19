// Stand-in for the game engine's (Unity 4) components: Camera, Light, Renderer, MeshRenderer, Material,
// Texture, Rigidbody, Collider, BoxCollider, Collision, Physics.Raycast, Animator, AudioSource,
// AudioClip, Mesh, MeshFilter and CombineInstance. They keep their values; nothing is drawn, heard
// or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// The first live camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = Color.black;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component CloneTo(GameObject owner)
		{
			Renderer r = (Renderer)base.CloneTo(owner);
			r.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return r;
		}
	}

	public class MeshRenderer : Renderer { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		// Distance along the ray to where it enters this collider, or null when it misses or
		// starts inside.
		internal virtual float? Enter(Ray ray) { return null; }
	}

	// An axis-aligned box around the object's position.
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override float? Enter(Ray ray)
		{
			Vector3 c = transform.position + center, s = transform.localScale;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] h = { size.x * s.x / 2, size.y * s.y / 2, size.z * s.z / 2 };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (Mathf.Abs(o[i]) > h[i]) return null;
					continue;
				}
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far && near > 0 ? near : (float?)null;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			foreach (Collider c in GameObject.Live().SelectMany(g => g.components.OfType<Collider>()))
			{
				float? t = c.Enter(ray);
				if (t <= distance && t < hit.distance) hit = new RaycastHit { collider = c, distance = t.Value };
			}
			return hit.collider != null;
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
		/// <summary>
		/// The state info is always empty here, so nameHash is always 0, unlike Unity, which
		/// reports the state playing on that layer.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		// The last clip given to PlayOneShot (host side; the engine has no such member).
		public AudioClip lastOneShot { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, even for a clip that does not loop, unlike Unity, where
		/// it turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];

		// Appends each instance's vertices, placed by its matrix, and its triangles.
		public void CombineMeshes(CombineInstance[] combine)
		{
			List<Vector3> v = new List<Vector3>();
			List<int> t = new List<int>();
			foreach (CombineInstance c in combine)
			{
				int offset = v.Count;
				v.AddRange(c.mesh.vertices.Select(c.transform.MultiplyPoint));
				t.AddRange(c.mesh.triangles.Select(i => i + offset));
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Reading mesh gives the shared mesh itself in this stub, unlike Unity, which first gives
		/// this filter its own copy.
		/// </summary>
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}
}
