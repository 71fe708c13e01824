// Stand-in for the Unity engine: the components the scripts use. They keep values for the host to read;
// nothing is drawn, played or pushed.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Impulse }
	public enum RigidbodyConstraints { FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64 }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 d = transform.position + center - other.transform.position - other.center;
			Vector3 s = (size + other.size) / 2;
			return System.Math.Abs(d.x) < s.x && System.Math.Abs(d.y) < s.y && System.Math.Abs(d.z) < s.z;
		}

		// How far along the ray it enters the box, or -1 where it misses or starts inside.
		internal float Entry(Ray ray)
		{
			Vector3 o = ray.origin - transform.position - center;
			float near = float.MinValue, far = float.MaxValue;
			float[] origin = { o.x, o.y, o.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (dir[i] == 0)
				{
					if (System.Math.Abs(origin[i]) >= half[i])
					{
						return -1;
					}
					continue;
				}
				float a = (-half[i] - origin[i]) / dir[i], b = (half[i] - origin[i]) / dir[i];
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			return near > 0 && near <= far ? near : -1;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	// Keeps the forces added as values; no body is moved.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public Vector3 Force;
		public Vector3 Torque;

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Force += (transform.position - explosionPosition).normalized * explosionForce;
		}

		public void AddRelativeTorque(Vector3 torque)
		{
			Torque += torque;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public AudioClip Playing;

		public void Play()
		{
			Playing = clip;
			Host.Sounds.Add(clip == null ? "(no clip)" : clip.name);
		}
	}

	public class Animator : Component
	{
		Dictionary<string, bool> values = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			values[name] = value;
		}

		public bool GetBool(string name)
		{
			return values.TryGetValue(name, out bool value) && value;
		}
	}

	// A plain top-down view from the camera's x and z.
	public class Camera : Component
	{
		const float PixelsPerUnit = 10;
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get { return Host.objects.Find(o => o.tag == "MainCamera" && o.live && o.GetComponent<Camera>() != null)?.GetComponent<Camera>(); }
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (p.x - c.x) * PixelsPerUnit, Screen.height / 2f + (p.z - c.z) * PixelsPerUnit, c.y - p.y);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y - p.z, c.z + (p.y - Screen.height / 2f) / PixelsPerUnit);
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest enabled collider box that the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (BoxCollider box in Host.Colliders())
			{
				float d = box.Entry(ray);
				if (d > 0 && (hit.collider == null || d < hit.distance))
				{
					hit.distance = d;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}
	}
}
