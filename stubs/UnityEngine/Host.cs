// A stand-in for the Unity engine: the host's part, which a Unity player does itself. It holds the
// scenes and prefabs that the start registers and the running scene, and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Host {
		// The scenes by index: a name, and what builds the scene's objects and sets their fields.
		public static (string name, Action build)[] scenes = new (string, Action)[0];
		// What Resources.Load finds, by path.
		public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static bool quit;
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static int load = -1;

		// Takes an object out of the scene: it is not updated, and GameObject.Find does not find it.
		public static GameObject Prefab(GameObject obj) {
			scene.Remove(obj);
			return obj;
		}

		// The scene's objects go and the scene of that index is built; static fields keep their values.
		public static void Load(int index) {
			foreach (var obj in scene.ToArray()) obj.Gone();
			Application.loadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			scenes[index].build();
		}

		// One frame of 0.02 s times timeScale, with what is down and up in it.
		public static void Frame(string down = null, string up = null) {
			var running = !quit;
			Input.down = down;
			Input.up = up;
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			for (MonoBehaviour[] fresh; (fresh = Scripts().Where(script => !script.started).ToArray()).Length > 0; ) {
				foreach (var script in fresh) {
					script.started = true;
					Call(script, "Awake");
				}
				foreach (var script in fresh) Call(script, "Start");
			}
			if (Time.timeScale > 0) CallAll("FixedUpdate");
			CallAll("Update");
			foreach (var obj in destroyed) obj.Gone();
			destroyed.Clear();
			if (running && quit) CallAll("OnApplicationQuit");
			if (load >= 0) {
				Load(load);
				load = -1;
			}
			Input.down = Input.up = null;
		}

		static MonoBehaviour[] Scripts() { return scene.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToArray(); }

		static void CallAll(string methodName) {
			foreach (var script in Scripts())
				if (script) Call(script, methodName);
		}

		// Calls the script's method of that name, if it has one, and says whether it had.
		internal static bool Call(MonoBehaviour script, string methodName) {
			var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return false;
			try {
				method.Invoke(script, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
	}
}
