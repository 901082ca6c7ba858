// A stand-in for the Unity engine, not the engine itself: the members that the game's scripts
// call, doing just enough for them to run. Nothing is rendered and no sound is played.
using System;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool gone;

		internal virtual void Gone() { gone = true; }

		static bool IsNull(Object obj) { return ReferenceEquals(obj, null) || obj.gone; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object obj) { return !IsNull(obj); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Puts a copy of a GameObject, with a copy of each of its components, into the running scene.
		public static Object Instantiate(Object original) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (var component in source.components) {
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			copy.transform = copy.GetComponent<Transform>();
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { Host.destroyed.Add(obj); }
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// Calls the method of that name, private ones too, on each script of this GameObject.
		public void SendMessage(string methodName) {
			var received = false;
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToArray())
				received |= Host.Call(script, methodName);
			if (!received)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
		}

		internal override void Gone() {
			base.Gone();
			gameObject.components.Remove(this);
		}
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object {
		public string name;
		public Transform transform;
		internal readonly System.Collections.Generic.List<Component> components = new System.Collections.Generic.List<Component>();

		// A new GameObject stands in the running scene.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType) {
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) { return Host.scene.FirstOrDefault(obj => obj.name == name); }

		internal override void Gone() {
			base.Gone();
			foreach (var component in components) component.gone = true;
			Host.scene.Remove(this);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class LineRenderer : Component {
		public void SetVertexCount(int count) { }
		public void SetPosition(int index, Vector3 position) { }
		public void SetWidth(float start, float end) { }
	}

	public class Mesh : Object {
		public Color[] colors = new Color[0];
		public int vertexCount;
	}

	public class MeshFilter : Component {
		public Mesh mesh = new Mesh();
	}

	public class AudioSource : Component {
		public void Play() { }
	}

	public class ParticleSystem : Component {
		public float duration = 1.0f;
		float appeared = -1;

		// Alive for duration seconds from the first time it is asked, the frame after it appears.
		public bool IsAlive() {
			if (appeared < 0) appeared = Time.time;
			return Time.time - appeared < duration;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Abs(float f) { return Math.Abs(f); }

		// Goes from 0 up to length and back down, again and again, as t grows.
		public static float PingPong(float t, float length) {
			var repeat = t - (float)Math.Floor(t / (length * 2)) * length * 2;
			return length - Math.Abs(repeat - length);
		}
	}

	public static class Screen {
		public static int width = 1024, height = 768;
	}

	public static class Resources {
		public static Object Load(string path) { return Host.prefabs.TryGetValue(path, out var prefab) ? prefab : null; }
	}

	// Only takes the calls: nothing is drawn.
	public static class GL {
		public const int TRIANGLES = 4;
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadPixelMatrix() { }
		public static void Begin(int mode) { }
		public static void Color(Color c) { }
		public static void Vertex3(float x, float y, float z) { }
		public static void End() { }
	}

	public static class Time {
		public static float deltaTime, time, timeSinceLevelLoad, timeScale = 1;
	}

	public enum KeyCode { Escape = 27 }

	// What the host gives a frame: a button or key down in it, and a button up in it.
	public static class Input {
		internal static string down, up;
		public static bool GetButtonDown(string buttonName) { return buttonName == down; }
		public static bool GetButtonUp(string buttonName) { return buttonName == up; }
		public static bool GetKeyDown(string name) { return name == down; }
		public static bool GetKey(KeyCode key) { return key.ToString() == down; }
	}

	public static class Application {
		// The scripts write their log at dataPath + the run's timestamp + "Practice.csv".
		public static string dataPath = Environment.CurrentDirectory + "/Game_Data";
		public static int loadedLevel;
		public static string loadedLevelName { get { return Host.scenes[loadedLevel].name; } }
		public static bool isWebPlayer { get { return false; } }
		public static void LoadLevel(int index) { Host.load = index; }
		public static void Quit() { Host.quit = true; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
