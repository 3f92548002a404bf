// A plain stand-in for the Unity engine, not the engine. It holds just the members that the scripts
// of src/ call, and the few that the example needs to set a scene up and run it. There is no
// renderer: the GUI calls write a line naming what they would draw.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		// An object tests true when it is there.
		public static implicit operator bool(Object exists) {
			return !ReferenceEquals(exists, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag) {
			return gameObject.tag == tag;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		// Empties the scene, so that the host can build a new one.
		public static void NewScene() {
			scene.Clear();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		// Finds an active object by its name, or by its path from the root through the Transform
		// parents, such as "/Chef!/GUI/crosshairImage_Standard".
		public static GameObject Find(string name) {
			if(!name.StartsWith("/")) {
				return scene.FirstOrDefault(found => found.name == name && found.activeInHierarchy);
			}
			GameObject step = null;
			foreach(string part in name.Substring(1).Split('/')) {
				Transform parent = step == null ? null : step.transform;
				step = scene.FirstOrDefault(found => found.name == part && found.transform.parent == parent && found.activeSelf);
				if(step == null) {
					return null;
				}
			}
			return step;
		}

		// Calls the method of that name, private or not, on each MonoBehaviour of this object: the
		// way the engine delivers its messages.
		public void SendMessage(string methodName) {
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo method = behaviour.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if(method != null) {
					method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 position;
		// The direction the object faces.
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	// A sphere of this radius around its object's position.
	public class Collider : Component {
		public bool enabled = true;
		public float radius = .5f;
	}

	public class Camera : Behaviour {
		// The ray from the camera along the direction it faces, through the viewport's centre: the
		// scripts ask for no other point.
		public Ray ViewportPointToRay(Vector3 position) {
			return new Ray(transform.position, transform.forward);
		}
	}

	public static class Physics {
		// The nearest enabled collider of an active object that the ray passes through; one that the
		// ray starts inside is not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach(GameObject candidate in GameObject.scene) {
				Collider collider = candidate.GetComponent<Collider>();
				if(collider == null || !collider.enabled || !candidate.activeInHierarchy) {
					continue;
				}
				Vector3 toCentre = candidate.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float offSquared = Vector3.Dot(toCentre, toCentre) - along * along;
				float radiusSquared = collider.radius * collider.radius;
				if(offSquared > radiusSquared) {
					continue;
				}
				float distance = along - (float)Math.Sqrt(radiusSquared - offSquared);
				if(distance >= 0 && distance < nearest) {
					nearest = distance;
					hitInfo.transform = candidate.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0) {
		}

		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt(Dot(this, this));
				return new Vector3(x / length, y / length, z / length);
			}
		}

		public static float Dot(Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Transform transform { get; internal set; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() {
			return FormattableString.Invariant($"({x}, {y}, {width}, {height})");
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		public static bool lockCursor { get; set; }
	}

	public static class Time {
		// Set by the host for each frame.
		public static float deltaTime { get; set; }
	}

	// Stands in for the renderer: each call writes one line naming what it draws and where.
	public static class GUI {
		public static void DrawTexture(Rect position, Texture image) {
			Console.WriteLine("GUI.DrawTexture " + image.name + " at " + position);
		}

		public static void Label(Rect position, string text) {
			Console.WriteLine("GUI.Label \"" + text + "\" at " + position);
		}
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public static class Resources {
		// A T named path when a file of that name lies in the Resources folder of the build output,
		// else null.
		public static T Load<T>(string path) where T : Object, new() {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if(!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0) {
				return null;
			}
			return new T { name = path };
		}
	}
}
