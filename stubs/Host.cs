// Stand-in for the Unity player that hosts the scripts: the scene registry and scene loading, the frame
// (Start, triggers, Update, coroutines, then destroys and loads at its end), input for one frame, and the
// lines that the stand-ins report (scene, sound, ad, open, quit).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		/// <summary>Game time of one frame, in seconds.</summary>
		public const float step = 1 / 32f;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double until;
		}

		internal static double now;
		static int frame;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		internal static int loaded, pending = -1;
		internal static bool loading;

		public static bool quit;
		public static readonly List<string> log = new List<string>();

		/// <summary>The loaded scene's objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> scene { get { return objects; } }

		public static void Report(string line) {
			log.Add(line);
			Console.WriteLine(line);
		}

		public static void AddScene(int index, string name, Action build) {
			scenes[index] = (name, build);
		}

		internal static int indexOf(string name) {
			return scenes.First(s => s.Value.name == name).Key;
		}

		/// <summary>Destroys the scene's objects and builds the scene at index; its objects get OnEnable.</summary>
		public static void LoadScene(int index) {
			// kill takes each root's children with it.
			foreach (GameObject g in objects.Where(g => g.transform.parent is null).ToArray()) kill(g);
			routines.Clear();
			touching.Clear();
			loaded = index;
			Report("scene " + scenes[index].name);
			loading = true;
			scenes[index].build();
			loading = false;
			foreach (GameObject g in objects.Where(g => g.transform.parent is null && g.activeSelf).ToArray()) enable(g);
		}

		/// <summary>Takes an object and its children out of the scene: a prefab, with no Start or Update.</summary>
		public static void Prefab(GameObject prefab) {
			prefab.inScene = false;
			objects.Remove(prefab);
			for (int i = 0; i < prefab.transform.childCount; i++) Prefab(prefab.transform.GetChild(i).gameObject);
		}

		public static void Touch(Vector2 position, TouchPhase phase) {
			Input.touches = new[] { new Touch { position = position, phase = phase } };
		}

		public static void Key(KeyCode key, bool down) {
			if (down) Input.down = key;
			else Input.up = key;
		}

		/// <summary>Runs one frame with the input set since the last one.</summary>
		public static void Frame() {
			frame++;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in live<MonoBehaviour>()) {
				if (!b.started && running(b)) {
					b.started = true;
					b.call("Start");
				}
			}
			triggers();
			foreach (MonoBehaviour b in live<MonoBehaviour>()) {
				if (b.started && running(b)) b.call("Update");
			}
			foreach (Routine r in routines.ToArray()) {
				if (routines.Contains(r) && r.frame < frame && now >= r.until && !resume(r)) routines.Remove(r);
			}
			foreach (Object o in doomed.ToArray()) {
				if (o is GameObject g && !g.destroyed) {
					g.transform.SetParent(null);
					stop(g);
					kill(g);
				}
			}
			doomed.Clear();
			Input.touches = new Touch[0];
			Input.down = Input.up = null;
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				LoadScene(index);
			}
		}

		/// <summary>The components of that type on active objects.</summary>
		static T[] live<T>() {
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		static bool running(MonoBehaviour b) {
			return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
		}

		static void kill(GameObject g) {
			for (int i = 0; i < g.transform.childCount; i++) kill(g.transform.GetChild(i).gameObject);
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
		}

		/// <summary>OnEnable for the components of an object that became active, and of its active children.</summary>
		internal static void enable(GameObject g) {
			foreach (Component c in g.components.ToArray()) c.enable();
			for (int i = 0; i < g.transform.childCount; i++) {
				GameObject child = g.transform.GetChild(i).gameObject;
				if (child.activeSelf) enable(child);
			}
		}

		/// <summary>Coroutines stop when their object is deactivated or destroyed.</summary>
		internal static void stop(GameObject g) {
			routines.RemoveAll(r => ReferenceEquals(r.owner.gameObject, g));
			for (int i = 0; i < g.transform.childCount; i++) stop(g.transform.GetChild(i).gameObject);
		}

		internal static void run(MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			if (body != null && resume(r)) routines.Add(r);
		}

		/// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
		static bool resume(Routine r) {
			try {
				if (!r.body.MoveNext()) return false;
			} catch (Exception e) {
				Report("error " + e);
				return false;
			}
			r.frame = frame;
			r.until = r.body.Current is WaitForSeconds w ? now + w.seconds : 0;
			return true;
		}

		/// <summary>Enabled boxes on active objects that begin to overlap send OnTriggerEnter2D to both objects.</summary>
		static void triggers() {
			BoxCollider2D[] boxes = live<BoxCollider2D>().Where(c => c.enabled).ToArray();
			var overlapping = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++) {
				for (int j = i + 1; j < boxes.Length; j++) {
					BoxCollider2D a = boxes[i], b = boxes[j];
					Vector3 d = a.transform.position - b.transform.position;
					if (Math.Abs(d.x) * 2 >= a.size.x + b.size.x || Math.Abs(d.y) * 2 >= a.size.y + b.size.y) continue;
					overlapping.Add((a, b));
					if (touching.Contains((a, b))) continue;
					send(a.gameObject, b);
					send(b.gameObject, a);
				}
			}
			touching = overlapping;
		}

		static void send(GameObject g, Collider2D other) {
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>()) b.call("OnTriggerEnter2D", other);
		}
	}
}
