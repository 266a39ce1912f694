// Stand-in for the Unity engine: only the members that the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return $"({x}, {y}, {z})"; }
	}

	public class Component {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {}

	public class Collider : Component {}

	public class Collision {
		public GameObject gameObject;
	}

	public class GameObject {
		static List<GameObject> all = new();
		List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject () {
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject FindGameObjectWithTag (string tag) {
			// An undefined tag gives null in this stub, unlike Unity, which throws.
			return all.FirstOrDefault(o => o.activeSelf && o.tag == tag);
		}

		/// <summary>
		/// A message that no component handles is skipped silently here, while Unity by default
		/// logs an error for it.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 position, eulerAngles;
		public Vector3 rotation { get { return eulerAngles; } set { eulerAngles = value; } }
		public Transform root { get { return parent == null ? this : parent.root; } }

		public void LookAt (Transform target) {
			double dx = target.position.x - position.x, dy = position.y - target.position.y, dz = target.position.z - position.z;
			eulerAngles = new Vector3((float)(Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180 / Math.PI), (float)(Math.Atan2(dx, dz) * 180 / Math.PI), 0);
		}
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode { None, Return = 13 }

	// Set by whatever plays the engine's part.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static KeyCode keyDown;
		public static bool GetKeyDown (KeyCode key) { return key == keyDown; }
	}

	public static class Time {
		/// <summary>
		/// This is fixed here, unlike Unity, where it is the measured time of the last frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) { return Math.Clamp(value, min, max); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Application {
		/// <summary>
		/// Writes an empty file where Unity would save a PNG image.
		/// </summary>
		public static void CaptureScreenshot (string filename, int superSize) { System.IO.File.WriteAllText(filename, ""); }
	}
}

namespace UnityEngine.UI {
	public class Slider : MonoBehaviour {
		float current;
		public float minValue, maxValue = 1;
		public float value { get { return current; } set { current = Math.Clamp(value, minValue, maxValue); } }
	}
}
