// Stand-in for the Unity engine (not rebuilt): objects, components and the scene hierarchy, with only
// the members that the game and its host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps GameObjects in a tree through their Transforms, hands components to PlayerLoop when
	/// they are added outside a prefab or when a clone is awakened, and marks destroyed objects so
	/// that they compare equal to null.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool _destroyed;

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a._destroyed;
			bool bNull = ReferenceEquals(b, null) || b._destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object && this == (Object)other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Clones a GameObject with its children and components; the clone runs in the scene.
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be cloned in this stub, so this cast throws when given a
			// Component, which Unity accepts.
			GameObject clone = ((GameObject)original).Clone(null);
			clone.Awaken();
			return clone;
		}

		// A GameObject leaves its parent and stops running; a Component leaves its GameObject at once,
		// but its transform stays readable.
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj._destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.transform.parent = null;
				// Unity finishes a destruction only after the current frame's Update, but here the
				// object and its children equal null from this call on.
				go.MarkDestroyed();
			}
			else
			{
				Component component = (Component)obj;
				component.gameObject._components.Remove(component);
				component._destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform;

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CloneComponent() { return (Component)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		internal List<Component> _components = new List<Component>();
		internal bool _prefab;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			transform.transform = transform;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.transform = transform;
			_components.Add(component);
			if (!IsPrefab())
				PlayerLoop.Register(component as MonoBehaviour);
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in _components)
				if (type.IsInstanceOfType(component))
					return component;
			return null;
		}

		public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }

		// Calls the named method on every behaviour of this object, as NGUI's touch messages do.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in _components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null)
					method.Invoke(component, new object[] { value });
			}
		}

		bool IsPrefab()
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.gameObject._prefab)
					return true;
			return false;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name);
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localScale = transform.localScale;
			clone.transform.localEulerAngles = transform.localEulerAngles;
			clone.transform.parent = parent;
			foreach (Component component in _components)
			{
				Component copy = component.CloneComponent();
				copy.gameObject = clone;
				copy.transform = clone.transform;
				clone._components.Add(copy);
			}
			foreach (Transform child in transform._children)
				child.gameObject.Clone(clone.transform);
			return clone;
		}

		internal void Awaken()
		{
			foreach (Component component in _components.ToArray())
				PlayerLoop.Register(component as MonoBehaviour);
			foreach (Transform child in transform._children.ToArray())
				child.gameObject.Awaken();
		}

		internal void MarkDestroyed()
		{
			_destroyed = true;
			transform._destroyed = true;
			foreach (Component component in _components)
				component._destroyed = true;
			foreach (Transform child in transform._children)
				child.gameObject.MarkDestroyed();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> _children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (!ReferenceEquals(_parent, null))
					_parent._children.Remove(this);
				_parent = value;
				if (!ReferenceEquals(value, null))
					value._children.Add(this);
			}
		}

		// The parent's position plus the local position (the stand-in has no rotation or scale of the
		// parent to apply).
		public Vector3 position
		{
			get { return ReferenceEquals(_parent, null) ? localPosition : _parent.position + localPosition; }
			set { localPosition = ReferenceEquals(_parent, null) ? value : value - _parent.position; }
		}

		public int childCount { get { return _children.Count; } }

		public Transform GetChild(int index) { return _children[index]; }

		public Transform Find(string childName)
		{
			foreach (Transform child in _children)
				if (child.gameObject.name == childName)
					return child;
			return null;
		}

		public void Rotate(Vector3 axis, float angle)
		{
			localEulerAngles = localEulerAngles + axis * angle;
		}
	}
}
