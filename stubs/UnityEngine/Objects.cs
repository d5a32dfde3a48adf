// Stand-in for the Unity engine: objects, components and behaviours, with only the members that the
// game's scripts call. No physics, drawing or sound: components hold state that scripts and the host read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>A live copy of a template object, its components' fields copied, at position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (Component c in source.components)
			{
				Component clone = c.CopyFor(copy);
				copy.components.Add(clone);
				if (clone is Transform t)
					copy.transform = t;
			}
			copy.transform.position = position;
			return copy;
		}

		/// <summary>The object is removed at the end of the frame; its coroutines stop.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				go.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag;
		public Transform transform { get; internal set; }
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, kept;

		/// <summary>A new object in the scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
				Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		/// <summary>A live scene object by name; objects destroyed this frame are found until it ends.</summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }

		/// <summary>Calls the named method, private or not, on each script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray())
				m.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		internal virtual Component CopyFor(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine up to its first yield now; the frames resume it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, steps = routine });
		}

		internal void Call(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		internal override Component CopyFor(GameObject owner)
		{
			MonoBehaviour m = (MonoBehaviour)base.CopyFor(owner);
			m.started = false;
			return m;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		/// <summary>Moves along the world axes; the rotation is not applied.</summary>
		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>A blank placeholder for the game's art.</summary>
	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Component
	{
		public string text;
	}

	/// <summary>Plays no sound: Play only marks it playing.</summary>
	public class AudioSource : Component
	{
		public bool mute;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	/// <summary>Holds state only: AddForce changes velocity as an impulse on a unit mass, nothing moves the body.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool fixedAngle;
		public float gravityScale = 1;
		public void AddForce(Vector2 force) { velocity = velocity + force; }
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	/// <summary>A contact that the host reports with OnCollisionEnter2D.</summary>
	public class Collision2D
	{
		public GameObject gameObject;
	}
}
