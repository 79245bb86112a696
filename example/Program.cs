// The start: registers the scenes, loads scene 0 and reads a player's commands, one a line:
// show | click ID|NAME METHOD [ARG...] | touch X Y | release | key NAME | wait SECONDS
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	static Vector2 finger;

	public static void Main() {
		start();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) command(line);
	}

	public static void start() {
		Scenes.register();
		Host.LoadScene(0);
		frames(3);
	}

	/// <summary>Each command's input lasts one frame; a few more frames let a loaded scene start.</summary>
	public static void command(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "show":
			foreach (GameObject g in Host.scene.Where(g => g.transform.parent is null).ToArray()) show(g.transform, "");
			return;
		case "click":
			click(w);
			break;
		case "touch":
			finger = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
			Host.Touch(finger, TouchPhase.Moved);
			break;
		case "release":
			Host.Touch(finger, TouchPhase.Ended);
			break;
		case "key":
			KeyCode key = Enum.Parse<KeyCode>(w[1]);
			Host.Key(key, true);
			Host.Frame();
			Host.Key(key, false);
			break;
		case "wait":
			frames((int)Math.Ceiling(float.Parse(w[1]) / Host.step));
			return;
		default:
			Console.WriteLine("commands: show, click ID|NAME METHOD [ARG...], touch X Y, release, key NAME, wait SECONDS");
			return;
		}
		frames(3);
	}

	static void frames(int count) {
		for (int i = 0; i < count && !Host.quit; i++) Host.Frame();
	}

	/// <summary>An object's id, or the name of one in the scene, shown ones first.</summary>
	static GameObject find(string key) {
		return Host.scene.FirstOrDefault(g => g.GetInstanceID().ToString() == key)
			?? Host.scene.Where(g => g.name == key).OrderBy(g => !g.activeInHierarchy).FirstOrDefault();
	}

	/// <summary>Does what a button wired to that public method of the object does.</summary>
	static void click(string[] w) {
		GameObject target = w.Length > 2 ? find(w[1]) : null;
		if (target == null || !target.activeInHierarchy) {
			Console.WriteLine("nothing to click: " + string.Join(" ", w.Skip(1)));
			return;
		}
		foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>()) {
			MethodInfo m = b.GetType().GetMethod(w[2]);
			if (m == null || m.GetParameters().Length != w.Length - 3) continue;
			object[] args = m.GetParameters().Select((p, i) => p.ParameterType == typeof(GameObject)
				? find(w[i + 3]) : Convert.ChangeType(w[i + 3], p.ParameterType)).ToArray();
			try {
				m.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Host.Report("error " + e.InnerException);
			}
			return;
		}
		Console.WriteLine("no " + w[2] + " on " + w[1]);
	}

	/// <summary>What a player sees of each active object, indented under its parent.</summary>
	static void show(Transform t, string indent) {
		GameObject g = t.gameObject;
		if (!g.activeSelf) return;
		string line = indent + g.GetInstanceID() + " " + g.name;
		if (t is RectTransform r) line += $" {r.sizeDelta.x:0.#}x{r.sizeDelta.y:0.#} at {r.anchoredPosition}";
		else if (g.GetComponent<SpriteRenderer>() != null) line += " at " + (Vector2)t.position;
		if (t.localScale.x != 1) line += $" scale {t.localScale.x:0.##}";
		if (t.rotation.eulerAngles.y != 0) line += $" turned {t.rotation.eulerAngles.y % 360:0}";
		Text text = g.GetComponent<Text>();
		if (text != null) line += " \"" + text.text.Replace("\n", "\\n") + "\"";
		Image image = g.GetComponent<Image>();
		if (image != null) line += see(image.sprite, image.color);
		SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
		if (sprite != null) line += see(sprite.sprite, sprite.color);
		CanvasGroup group = g.GetComponent<CanvasGroup>();
		if (group != null) line += " alpha " + group.alpha;
		ParticleSystem particles = g.GetComponent<ParticleSystem>();
		if (particles != null && particles.IsAlive(false)) line += " sparkling";
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++) show(t.GetChild(i), indent + "  ");
	}

	static string see(Sprite sprite, Color color) {
		return " " + (sprite == null ? "(no sprite)" : sprite.name) + (color.a < 1 ? " alpha " + color.a : "");
	}
}
