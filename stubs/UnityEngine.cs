// Stand-in for the Unity engine: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public static Vector2 operator *(Vector2 a, float d) => new Vector2 { x = a.x * d, y = a.y * d };
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static readonly Vector3 right = new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : new Vector3();
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		// In degrees; 0 where either vector is zero.
		public static float Angle(Vector3 a, Vector3 b) {
			float m = a.magnitude * b.magnitude;
			return m == 0 ? 0 : (float)(Math.Acos(Math.Clamp(Dot(a, b) / m, -1, 1)) * 180 / Math.PI);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
	}

	public struct Touch { public Vector2 position, deltaPosition; }

	public static class Input {
		/// <summary>
		/// This field can be set here, so a frame can supply its own touches; in Unity,
		/// Input.touches is read-only and filled by the engine.
		/// </summary>
		public static Touch[] touches = { };
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	/// <summary>
	/// The size is fixed at 1024 by 768 here, unlike Unity, where these values report the actual
	/// screen size.
	/// </summary>
	public static class Screen { public static int width = 1024, height = 768; }

	public struct Ray { public Vector3 origin, direction; }
	public struct RaycastHit { public Collider collider; }

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}
	public class MonoBehaviour : Component { }
	public class Transform { public Vector3 position; }
	public class Collider : Component { public float radius; }

	public class Camera : Component {
		// Orthographic, of size 5.
		public Ray ScreenPointToRay(Vector3 point) {
			Vector3 offset = new Vector3(Screen.width / 2f - point.x, Screen.height / 2f - point.y, 0) * (10f / Screen.height);
			return new Ray { origin = transform.position - offset, direction = new Vector3(0, 0, 1) };
		}
	}

	public static class Physics {
		// The colliders are spheres.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) {
			hit = new RaycastHit();
			foreach (GameObject g in GameObject.all) {
				Collider c = g.GetComponent<Collider>();
				if (c == null || (layerMask & 1 << g.layer) == 0) continue;
				Vector3 m = g.transform.position - ray.origin;
				float along = Vector3.Dot(m, ray.direction);
				float entry = along - (float)Math.Sqrt(along * along - Vector3.Dot(m, m) + c.radius * c.radius);
				if (entry >= 0 && entry <= maxDistance) { maxDistance = entry; hit.collider = c; }
			}
			return hit.collider != null;
		}
	}

	public class GameObject {
		internal static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string tag;
		public int layer;
		public Transform transform = new Transform();
		public GameObject() { all.Add(this); }
		public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
		/// <summary>
		/// A method that no component has is skipped silently here, while Unity by default logs an
		/// error when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components) c.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(c, null);
		}
	}
}
