// Stand-in for Unity's value types and static services: vectors, colours, time, screen, input, scene
// loading (Application), PlayerPrefs kept in a plain file, Random, Mathf, WaitForSeconds, RequireComponent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>
		/// Formats as x,y with at most one decimal and no brackets, while Unity's Vector2 prints
		/// its parts in parentheses separated by a comma and space.
		/// </summary>
		public override string ToString() { return $"{x:0.#},{y:0.#}"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>Kept as its Euler angles.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf {
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		/// <summary>The upper end is excluded.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>A fixed step of game time a frame.</summary>
		public static float deltaTime { get { return Host.step * timeScale; } }
	}

	/// <summary>A phone in portrait.</summary>
	public static class Screen {
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Set by the host for one frame.</summary>
	public static class Input {
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode? down, up;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return down == key; }
		public static bool GetKeyUp(KeyCode key) { return up == key; }
	}

	public static class Application {
		public static int loadedLevel { get { return Host.loaded; } }
		/// <summary>The scene is built at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pending = index; }
		public static void LoadLevel(string name) { Host.pending = Host.indexOf(name); }
		public static void Quit() {
			Host.quit = true;
			Host.Report("quit");
		}
		/// <summary>
		/// Only reports the address; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { Host.Report("open " + url); }
	}

	/// <summary>Kept as key=value lines in the file that PLAYERPREFS names, else playerprefs.txt.</summary>
	public static class PlayerPrefs {
		static string file { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		static Dictionary<string, int> read() {
			if (!File.Exists(file)) return new Dictionary<string, int>();
			return File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static bool HasKey(string key) { return read().ContainsKey(key); }
		public static int GetInt(string key) { return read().TryGetValue(key, out int v) ? v : 0; }
		/// <summary>
		/// Rewrites the whole file on every call, whereas Unity keeps changes in memory until
		/// PlayerPrefs.Save or the application quits.
		/// </summary>
		public static void SetInt(string key, int value) {
			Dictionary<string, int> all = read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>In game time.</summary>
	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is dropped, so adding a component does not also add the one it requires, as
		/// Unity does.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
