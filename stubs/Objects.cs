// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, RectTransform): plain objects holding values, no rendering and no layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Plain records with no rendering: each GameObject adds itself to Host's object list when made
	/// and keeps its components in a list. Activation changes call into Host for OnEnable or for
	/// stopping coroutines. Instantiate copies an object tree and points public fields that
	/// referred into the original at the copy.
	/// </summary>
	public class Object {
		static int lastId;
		readonly int id = ++lastId;
		internal bool destroyed;
		public string name;

		public int GetInstanceID() { return id; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static GameObject Instantiate(GameObject original) {
			return Instantiate(original, original.transform.localPosition, original.transform.rotation);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			GameObject copy = original.copy(map);
			// Fields that point inside the original point at the copy's parts.
			foreach (Component c in map.Values.OfType<Component>()) {
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) {
						f.SetValue(c, mapped);
					} else if (v is Object[] array) {
						var a = (Object[])array.Clone();
						for (int i = 0; i < a.Length; i++) {
							if (a[i] is not null && map.TryGetValue(a[i], out mapped)) a[i] = mapped;
						}
						f.SetValue(c, a);
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) Host.enable(copy);
			return copy;
		}

		/// <summary>Done at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			// A Component given here is never destroyed, since Host's frame acts only on
			// GameObjects; Unity destroys components too.
			Host.doomed.Add(obj);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = (Transform)attach(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach (Type t in components) {
				if (t != typeof(RectTransform)) attach(t);
			}
			Host.objects.Add(this);
		}

		Component attach(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component {
			return (T)attach(typeof(T));
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}

		/// <summary>This object's and its active children's, as Unity's default.</summary>
		public T[] GetComponentsInChildren<T>() {
			var found = new List<T>(components.OfType<T>());
			for (int i = 0; i < transform.childCount; i++) {
				GameObject child = transform.GetChild(i).gameObject;
				if (child.activeSelf) found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		public void SetActive(bool value) {
			if (value == activeSelf) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!inScene || Host.loading || was == activeInHierarchy) return;
			if (value) Host.enable(this);
			else Host.stop(this);
		}

		internal GameObject copy(Dictionary<Object, Object> map) {
			// Only the copy of the original itself is named "(Clone)", as in Unity.
			var copy = new GameObject(map.Count == 0 ? name + "(Clone)" : name,
				transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			copy.activeSelf = activeSelf;
			map[this] = copy;
			foreach (Component c in components) {
				Component n = c is Transform ? copy.transform : copy.attach(c.GetType());
				// Only public fields are copied; Unity also copies private fields marked
				// SerializeField.
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					f.SetValue(n, f.GetValue(c));
				}
				map[c] = n;
			}
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.copy(map).transform.SetParent(copy.transform, false);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		/// <summary>Called when its object becomes active in the scene.</summary>
		internal virtual void enable() { }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) {
			Host.run(this, routine);
		}

		public void StartCoroutine(string methodName) {
			StartCoroutine((IEnumerator)call(methodName));
		}

		/// <summary>Calls a message method, public or not; an exception is reported and play goes on.</summary>
		internal object call(string method, params object[] args) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return m?.Invoke(this, args);
			} catch (TargetInvocationException e) {
				Host.Report("error " + e.InnerException);
				return null;
			}
		}

		internal override void enable() {
			// Awake is never sent in this stub; Unity calls it before OnEnable.
			if (enabled) call("OnEnable");
		}
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 position {
			// Parent rotation and scale are ignored here, unlike Unity.
			get { return parent is null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent is null ? value : value - parent.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform newParent, bool worldPositionStays = true) {
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			if (worldPositionStays) position = world;
		}

		public void Rotate(Vector3 eulers) {
			rotation.eulerAngles = rotation.eulerAngles + eulers;
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;

		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
