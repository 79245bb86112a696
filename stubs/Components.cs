// Stand-in for Unity's built-in components and assets: sound (reported, not played), particles (alive for
// a set duration), 2D colliders (boxes, see Host's triggers), sprites, textures, the camera, and WWW,
// which downloads over HTTP and decodes the image with StbImageSharp.
using System;
using System.Linq;
using System.Net.Http;
using StbImageSharp;

namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool playOnAwake = true;
		public void Play() { Host.Report("sound " + clip?.name); }
	}

	public class Collider2D : Behaviour { }

	/// <summary>A box of this size around its object's position.</summary>
	public class BoxCollider2D : Collider2D {
		public Vector2 size;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class CanvasGroup : Component {
		public float alpha = 1;
	}

	/// <summary>One screen pixel is one world unit.</summary>
	public class Camera : Behaviour {
		public static Camera main { get { return Host.objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	/// <summary>Plays for duration seconds from when it is enabled or played.</summary>
	public class ParticleSystem : Component {
		public float duration = 1;
		public bool enableEmission = true;
		double start;

		internal override void enable() { start = Host.now; }

		public bool IsAlive(bool withChildren) {
			return Host.now < start + duration
				|| withChildren && GetComponentsInChildren<ParticleSystem>().Any(p => p != this && p.IsAlive(false));
		}

		public void Play(bool withChildren) {
			foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }) p.start = Host.now;
		}
	}

	public class Texture2D : Object {
		public int width { get; }
		public int height { get; }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object {
		public Texture2D texture;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, name = texture.name };
		}
	}

	/// <summary>Downloads at once; texture is null and error says why when the download or the decoding failed.</summary>
	public class WWW {
		static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(10) };
		public Texture2D texture { get; }
		public string error { get; }

		/// <summary>
		/// Like Unity's WWW, only a failed connection leaves texture null: an HTTP error sets error and,
		/// as any answer that is no image, gives an 8x8 question-mark texture.
		/// </summary>
		public WWW(string url) {
			HttpResponseMessage response;
			try {
				response = http.GetAsync(url).Result;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
				return;
			}
			if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			try {
				ImageResult image = ImageResult.FromMemory(response.Content.ReadAsByteArrayAsync().Result);
				texture = new Texture2D(image.Width, image.Height) { name = url.Substring(url.LastIndexOf('/') + 1) };
			} catch (Exception) {
				texture = new Texture2D(8, 8) { name = "?" };
			}
		}
	}
}
