// Stand-in for the Unity engine: objects, components, transforms and the copies that Instantiate makes.
// Nothing is rendered or simulated; the frame itself runs in Host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			((GameObject)obj).doomed = true;
		}

		// A live copy of a GameObject, or of a component's GameObject, and its children.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (original as Component)?.gameObject ?? (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = source.CopyInto(null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object made in copies.Values)
			{
				if (made is Component c && !(made is Transform))
				{
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					{
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object mine))
							{
								f.SetValue(c, mine);
							}
						}
					}
				}
			}
			foreach (Object made in copies.Values)
			{
				if (made is MonoBehaviour b)
				{
					b.started = false;
					Host.Wake(b);
				}
			}
			return copies[original];
		}

		internal Object Copy()
		{
			return (Object)MemberwiseClone();
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool template, doomed, gone;
		internal int level;

		public GameObject(string name)
		{
			this.name = name;
			level = Host.level;
			Host.objects.Add(this);
			transform = new Transform();
			Attach(transform);
		}

		internal bool live
		{
			get
			{
				if (gone || level != Host.level)
				{
					return false;
				}
				Transform root = transform;
				while (root.parent != null)
				{
					root = root.parent;
				}
				return !root.gameObject.template;
			}
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			// As the engine's serializer does, null public fields of plain [Serializable] classes get an instance.
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				if (f.GetValue(c) == null && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
				{
					f.SetValue(c, Activator.CreateInstance(t));
				}
			}
			if (c is MonoBehaviour b)
			{
				Host.Wake(b);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name && o.live);
		}

		internal GameObject CopyInto(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components)
			{
				if (!(c is Transform))
				{
					Component made = (Component)c.Copy();
					copy.Attach(made);
					copies[c] = made;
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CopyInto(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform up;

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position); }
		}

		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
		}

		// Setting the parent keeps the world pose.
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}

		// Turns +z toward the target with world up.
		public void LookAt(Transform target)
		{
			Vector3 d = (target.position - position).normalized;
			if (d != Vector3.zero)
			{
				rotation = Quaternion.Euler(-Mathf.Asin(d.y) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
			}
		}
	}
}
