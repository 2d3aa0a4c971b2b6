// A plain stand-in for the Unity engine, which can't run here: scene objects, their components
// and the built-in components that the game's scripts call, written from what the scripts need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Removes the object, with its children, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject)
				Engine.pendingDestroy.Add((GameObject)obj);
		}

		/// <summary>Keeps the object, with its children, in the scene when another level loads.</summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.Root().gameObject.keepOnLoad = true;
		}

		/// <summary>
		/// Copies the object's whole GameObject, children and components with their fields, into the
		/// scene as an active object named with "(Clone)", and returns the copy of what was given.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = Engine.Copy(source, null, copies);
			foreach (object made in copies.Values)
				if (made is Component)
					Engine.Remap((Component)made, copies);
			copy.name = source.name + "(Clone)";
			copy.activeSelf = true;
			copy.transform.Place(position, rotation);
			return (T)copies[original];
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool prefab;

		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		/// <summary>A new object, with a Transform, in the scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal GameObject() { }

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		/// <summary>True when it and every parent are active.</summary>
		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return activeSelf && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		/// <summary>Adds the component, and first any component that its RequireComponent names.</summary>
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>The first active scene object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Live())
				if (go.name == name)
					return go;
			return null;
		}

		/// <summary>Every active scene object with that tag.</summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.Live())
				if (go.tag == tag)
					found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine to its first yield now, and on from there each frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Coroutine running = new Engine.Coroutine { owner = this, routine = routine, frame = Engine.frame };
			if (Engine.Advance(running))
				Engine.coroutines.Add(running);
		}
	}

	/// <summary>World position and rotation, scale, a parent and children.</summary>
	public class Transform : Component
	{
		Vector3 worldPosition;
		Quaternion worldRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		/// <summary>Setting it carries the children along.</summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set { Place(value, worldRotation); }
		}

		/// <summary>Setting it turns the children with it about its position.</summary>
		public Quaternion rotation
		{
			get { return worldRotation; }
			set { Place(worldPosition, value); }
		}

		public Vector3 localEulerAngles
		{
			get { return Local().eulerAngles; }
			set
			{
				Quaternion local = Quaternion.Euler(value.x, value.y, value.z);
				rotation = parent == null ? local : parent.rotation * local;
			}
		}

		Quaternion Local() { return parent == null ? worldRotation : Quaternion.Inverse(parent.rotation) * worldRotation; }

		internal void Place(Vector3 newPosition, Quaternion newRotation)
		{
			// A move alone leaves the children's rotations exactly as they are.
			bool turning = newRotation.x != worldRotation.x || newRotation.y != worldRotation.y
				|| newRotation.z != worldRotation.z || newRotation.w != worldRotation.w;
			Quaternion turn = turning ? newRotation * Quaternion.Inverse(worldRotation) : Quaternion.identity;
			foreach (Transform child in children)
				child.Place(newPosition + turn * (child.worldPosition - worldPosition), turning ? turn * child.worldRotation : child.worldRotation);
			worldPosition = newPosition;
			worldRotation = newRotation;
		}

		internal Transform Root() { return parent == null ? this : parent.Root(); }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		/// <summary>Turns the forward axis toward the point.</summary>
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

		/// <summary>The child of that name, or null.</summary>
		public Transform Find(string name)
		{
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}
	}

	/// <summary>An axis-aligned box the size of the object's localScale, centred on its position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 sa = transform.localScale, sb = other.transform.localScale;
			return Math.Abs(a.x - b.x) * 2 < Math.Abs(sa.x) + Math.Abs(sb.x)
				&& Math.Abs(a.y - b.y) * 2 < Math.Abs(sa.y) + Math.Abs(sb.y)
				&& Math.Abs(a.z - b.z) * 2 < Math.Abs(sa.z) + Math.Abs(sb.z);
		}

		/// <summary>How far along the ray it enters the box, or -1 when it misses.</summary>
		internal float Enter(Ray ray)
		{
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			Vector3 p = transform.position, s = transform.localScale;
			float[] c = { p.x, p.y, p.z };
			float[] h = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (Math.Abs(o[i] - c[i]) > h[i]) return -1;
					continue;
				}
				float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	/// <summary>A named blank placeholder for a sound.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Plays nothing aloud: it keeps the clip, the volume and whether it is playing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Keeps a state for each clip name asked for and the name of the clip playing.</summary>
	public class Animation : Behaviour
	{
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play(string name) { playing = name; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>
	/// An orthographic camera with a half-height of 5 units, looking along its forward axis.
	/// </summary>
	public class Camera : Behaviour
	{
		const float halfHeight = 5;

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Live())
					if (go.tag == "MainCamera" && go.GetComponent<Camera>() != null && go.GetComponent<Camera>().enabled)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		float UnitsPerPixel() { return halfHeight * 2 / Screen.height; }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Quaternion r = transform.rotation;
			float k = UnitsPerPixel();
			Vector3 origin = transform.position
				+ r * Vector3.right * ((position.x - Screen.width / 2f) * k)
				+ r * Vector3.up * ((position.y - Screen.height / 2f) * k);
			return new Ray(origin, r * Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Quaternion r = transform.rotation;
			Vector3 d = position - transform.position;
			float k = UnitsPerPixel();
			return new Vector3(Screen.width / 2f + Vector3.Dot(d, r * Vector3.right) / k,
				Screen.height / 2f + Vector3.Dot(d, r * Vector3.up) / k,
				Vector3.Dot(d, r * Vector3.forward));
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
