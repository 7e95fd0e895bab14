// Stand-in for the engine's (UnityEngine's) scene objects: Object, GameObject, components,
// Transform with parenting, box colliders with real ray tests, orthographic cameras, the text and
// texture components, and MonoBehaviour with the messages the engine sends it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public HideFlags hideFlags;
		internal bool destroyed;

		/// <summary>A destroyed object tests false, as a missing one does.</summary>
		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

		/// <summary>Clones a GameObject: its transform values, tag and components.</summary>
		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.localPosition = source.transform.position;
			copy.transform.localRotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components.Skip(1))
			{
				var clone = copy.Add((Component)component.MemberwiseClone());
				if (clone is MonoBehaviour script) script.started = false;
			}
			return copy;
		}

		/// <summary>Destroys the GameObject at the end of the frame.</summary>
		public static void Destroy(Object o) => Engine.doomed.Add((GameObject)o);

		public static void DestroyImmediate(Object o) => Engine.Kill((GameObject)o);
	}

	[Flags]
	public enum HideFlags { HideInHierarchy = 1, DontSave = 2, NotEditable = 4 }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = (Transform)Add(new Transform());
			foreach (var type in components)
			{
				Add((Component)Activator.CreateInstance(type));
			}
		}

		public Collider collider => (Collider)GetComponent(typeof(Collider));
		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.collider;
		public string tag => gameObject.tag;
	}

	/// <summary>Local values below a parent, which a child follows as it moves and turns.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		public void Rotate(float x, float y, float z) => localRotation *= Quaternion.Euler(x, y, z);

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	/// <summary>An axis-aligned box of size times the object's scale, around its position.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		Vector3 halfSize => Vector3.Scale(size, transform.localScale) * 0.5f;

		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			Vector3 center = transform.position, half = halfSize;
			float near = 0, far = maxDistance;
			for (int axis = 0; axis < 3; axis++)
			{
				float min = center[axis] - half[axis], max = center[axis] + half[axis];
				float origin = ray.origin[axis], direction = ray.direction[axis];
				if (direction == 0)
				{
					if (origin < min || origin > max) return false;
					continue;
				}
				float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			hit.distance = near;
			return true;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 gap = transform.position - other.transform.position, reach = halfSize + other.halfSize;
			return Math.Abs(gap.x) <= reach.x && Math.Abs(gap.y) <= reach.y && Math.Abs(gap.z) <= reach.z;
		}
	}

	/// <summary>An orthographic camera: 2 x orthographicSize world units across the screen's height.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		/// <summary>The camera on the object tagged "MainCamera".</summary>
		public static Camera main => Engine.objects.FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent(typeof(Camera)) as Camera;

		float pixelsPerUnit => Screen.height / 2f / orthographicSize;

		public Ray ScreenPointToRay(Vector3 point)
		{
			var offset = new Vector3(point.x - Screen.width / 2f, point.y - Screen.height / 2f, 0) * (1 / pixelsPerUnit);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * new Vector3(0, 0, 1));
		}

		/// <summary>The screen point of a world point; z is its distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			var local = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			return new Vector3(Screen.width / 2f + local.x * pixelsPerUnit, Screen.height / 2f + local.y * pixelsPerUnit, local.z);
		}
	}

	/// <summary>Screen text placed by its position in viewport units, 0 to 1 across the screen.</summary>
	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUITexture : Component
	{
		public Texture texture;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	/// <summary>
	/// The engine sends each message by name to the script's own method, whatever its access or
	/// modifier; these declarations only let scripts override them.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool started;

		public virtual void Main() { }
		public virtual void Awake() { }
		public virtual void Start() { }
		public virtual void Update() { }
		public virtual void OnGUI() { }
		public virtual void OnMouseDown() { }
		public virtual void OnDisable() { }

		public static void print(object message) => Debug.Log(message);
	}
}
