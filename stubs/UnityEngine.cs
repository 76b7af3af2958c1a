// A plain stand-in for the Unity engine, which can't run here: only the types and members that the
// scripts call, and the engine's frame. There is no sound device, so audio is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject () {
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => (T) components.Find (c => c is T);

		public static GameObject Find (string name) => all.Find (g => g.name == name);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		bool started;

		// The engine's frame: every Start not yet run, then every Update.
		public static void RunFrame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> scripts = GameObject.all.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour m in scripts) {
				if (!m.started) {
					m.started = true;
					m.Call ("Start");
				}
			}
			foreach (MonoBehaviour m in scripts) {
				m.Call ("Update");
			}
		}

		void Call (string method) {
			// Only non-public Start and Update are found, and the frame never calls Awake,
			// FixedUpdate or LateUpdate, unlike Unity, which calls these messages whatever their
			// access.
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);

		/// <summary>
		/// Moves in world space and ignores rotation, unlike Unity, whose Translate defaults to the
		/// object's own space.
		/// </summary>
		public void Translate (Vector3 translation) => position = position + translation;
	}

	public record struct Vector2 (float x, float y) {
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 zero = new Vector3 (0, 0, 0);
		public static Vector3 left = new Vector3 (-1, 0, 0);
		public static Vector3 right = new Vector3 (1, 0, 0);
		public static Vector3 down = new Vector3 (0, -1, 0);
		public static Vector3 up = new Vector3 (0, 1, 0);
		public static Vector3 back = new Vector3 (0, 0, -1);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public record struct Quaternion (float x, float y, float z, float w) {
		// Degrees about z, then x, then y.
		public static Quaternion Euler (Vector3 euler) {
			Vector3 h = euler * (float) (Math.PI / 360);
			float cx = (float) Math.Cos (h.x), sx = (float) Math.Sin (h.x);
			float cy = (float) Math.Cos (h.y), sy = (float) Math.Sin (h.y);
			float cz = (float) Math.Cos (h.z), sz = (float) Math.Sin (h.z);
			return new Quaternion (cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz,
				cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}
	}

	public record struct Color (float r, float g, float b, float a) {
		public static Color blue = new Color (0, 0, 1, 1);
		public static Color cyan = new Color (0, 1, 1, 1);
		public static Color gray = new Color (0.5f, 0.5f, 0.5f, 1);
		public static Color grey = gray;
		public static Color green = new Color (0, 1, 0, 1);
		public static Color red = new Color (1, 0, 0, 1);
		public static Color white = new Color (1, 1, 1, 1);
		public static Color yellow = new Color (1, 0.92f, 0.016f, 1);
	}

	public record struct Bounds (Vector3 center, Vector3 size) {
		public Vector3 min => center + size * -0.5f;
		public Vector3 max => center + size * 0.5f;
	}

	public record struct Plane (Vector3 normal, float distance);

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float timeScale = 1, fixedDeltaTime = 0.02f, deltaTime;
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static float Range (float min, float max) => min + (float) random.NextDouble () * (max - min);

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do {
					v = new Vector3 (Range (-1, 1), Range (-1, 1), Range (-1, 1));
				} while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
				return v;
			}
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize;

		/// <summary>
		/// Found by the object's name here, unlike Unity, which returns the first enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main => GameObject.Find ("Main Camera").GetComponent<Camera> ();

		public float halfWidth => orthographicSize * Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (2 * p.x / Screen.width - 1) * halfWidth,
				c.y + (2 * p.y / Screen.height - 1) * orthographicSize, c.z + p.z);
		}
	}

	public static class GeometryUtility {
		public static Plane[] CalculateFrustumPlanes (Camera camera) {
			Vector3 c = camera.transform.position;
			float w = camera.halfWidth, h = camera.orthographicSize;
			// Four side planes with no near or far plane, unlike Unity, which returns six.
			return new Plane[] {
				new Plane (Vector3.right, w - c.x), new Plane (Vector3.left, w + c.x),
				new Plane (Vector3.up, h - c.y), new Plane (Vector3.down, h + c.y)
			};
		}

		// False where even the box's corner furthest along a plane's normal is outside it.
		public static bool TestPlanesAABB (Plane[] planes, Bounds bounds) {
			foreach (Plane p in planes) {
				Vector3 n = p.normal, min = bounds.min, max = bounds.max;
				float x = n.x < 0 ? min.x : max.x, y = n.y < 0 ? min.y : max.y, z = n.z < 0 ? min.z : max.z;
				if (n.x * x + n.y * y + n.z * z + p.distance < 0) {
					return false;
				}
			}
			return true;
		}
	}

	public class Renderer : Component {
		public Vector3 size;
		/// <summary>
		/// A box of the settable size around the position, unlike Unity, which derives bounds from
		/// the drawn geometry.
		/// </summary>
		public Bounds bounds => new Bounds (transform.position, size);
	}

	public class SpriteRenderer : Renderer {
	}

	public static class Resources {
		public static Object Load (string path, Type type) {
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			// Makes an empty object of the asked type, named after the first matching file beside
			// the program, without reading the file, unlike Unity, which loads the asset.
			foreach (string file in Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (path) + ".*") : new string[0]) {
				Object resource = (Object) Activator.CreateInstance (type);
				resource.name = Path.GetFileNameWithoutExtension (file);
				return resource;
			}
			return null;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioListener : Behaviour {
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Console.WriteLine ("{0} plays {1} at volume {2}", gameObject.name, clip.name, volumeScale);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
		public Color color;
	}
}

namespace UnityEngine.EventSystems {
	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public class PointerEventData {
	}
}

namespace UnityEngine.Events {
}
