// Stand-in for the Unity engine (not the engine): the scene's objects and components that the
// scripts in src/ use. Messages are called by name, as the engine does; Host runs the frames.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		/// <summary>
		/// A new object with copies of the original's components and their field values, the same
		/// tag and active state, not yet awake.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			foreach (Component c in source.components)
			{
				if (!(c is Transform))
				{
					Component k = (Component)c.MemberwiseClone();
					k.gameObject = copy;
					if (k is MonoBehaviour)
					{
						((MonoBehaviour)k).started = false;
					}
					copy.components.Add(k);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Host.Objects.Remove(obj as GameObject);
		}
		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool awake;
		internal readonly List<Component> components = new List<Component>();
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.Objects.Add(this);
		}
		public Transform transform
		{
			get { return (Transform)components[0]; }
		}
		public bool activeSelf
		{
			get { return active; }
		}
		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}
		/// <summary>
		/// Turning an object on calls OnEnable inside this call, after Awake if it never ran.
		/// </summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !active;
			active = value;
			if (enabling && awake)
			{
				SendMessage("OnEnable", null);
			}
			else if (enabling)
			{
				Wake();
			}
		}
		internal void Wake()
		{
			if (!awake)
			{
				awake = true;
				SendMessage("Awake", null);
				SendMessage("OnEnable", null);
			}
		}
		public T AddComponent<T>() where T : Component, new()
		{
			Host.constructing = true;
			T c;
			try
			{
				c = new T();
			}
			finally
			{
				Host.constructing = false;
			}
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public Component GetComponent(System.Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
		public static GameObject Find(string name)
		{
			return Host.Objects.Find(o => o.active && o.name == name);
		}
		/// <summary>
		/// Calls the method of that name on every component that has one, with the value when it
		/// takes a parameter.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				Host.Call(c, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform
		{
			get { return gameObject.transform; }
		}
		public string tag
		{
			get { return gameObject.tag; }
		}
		public Component GetComponent(System.Type type)
		{
			return gameObject.GetComponent(type);
		}
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	/// <summary>
	/// Keeps the pose relative to its parent; setting the parent keeps the world pose.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		private Vector3 localPosition;
		private Quaternion localRotation = Quaternion.identity;
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class CharacterController : Component
	{
		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>
	/// What OnCollisionEnter receives: the object that was hit.
	/// </summary>
	public class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Texture2D : Object
	{
	}

	public class GUISkin : Object
	{
	}
}
