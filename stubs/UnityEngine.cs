// Stand-in for the Unity engine: the members that src/ and the start call; no physics, rendering or
// sound. Members marked "Not Unity's" are its own.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion { }

public enum RuntimePlatform { LinuxPlayer, Android }

public class Object {
	public string name;

	public static implicit operator bool(Object obj) { return obj != null; }

	public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		// Unity's Instantiate copies every component and child, while this stub copies only the
		// name, with "(Clone)" added, and the tag.
		GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
		clone.transform.position = position;
		clone.transform.rotation = rotation;
		return clone;
	}
}

public class GameObject : Object {
	// Not Unity's: the objects of the loaded scene.
	internal static List<GameObject> sceneObjects = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string tag = "Untagged";
	public Transform transform;
	bool active = true;

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		sceneObjects.Add(this);
	}

	public bool activeInHierarchy {
		get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive(bool value) { active = value; }

	public T AddComponent<T>() where T : Component, new() {
		// Unity calls Awake during AddComponent on an active object, but this stub calls nothing,
		// so Start in RunFrame is a behaviour's first call.
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component {
		foreach (Component component in components)
			if (component is T) return (T)component;
		return null;
	}

	/// <summary>
	/// Unity logs an error when no component has the method, but this stub, through Call, skips it
	/// silently.
	/// </summary>
	public void SendMessage(string methodName, object value) {
		foreach (Component component in components.ToArray())
			Application.Call(component, methodName, value);
	}

	public static GameObject Find(string name) { return sceneObjects.Find(obj => obj.name == name && obj.activeInHierarchy); }

	/// <summary>
	/// A tag that is not defined gives null or a match here, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag) { return sceneObjects.Find(obj => obj.tag == tag && obj.activeInHierarchy); }

	public static GameObject[] FindGameObjectsWithTag(string tag) { return sceneObjects.FindAll(obj => obj.tag == tag && obj.activeInHierarchy).ToArray(); }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }

	public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 localScale = new Vector3(1f, 1f, 1f);
	public Transform parent { get; private set; }
	List<Transform> children = new List<Transform>();

	public void SetParent(Transform parent) { this.parent = parent; parent.children.Add(this); }

	public Transform GetChild(int index) { return children[index]; }
}

public class MonoBehaviour : Component {
	// One repeating invoke a behaviour, on game time.
	string invoked;
	float invokeTime, repeatRate;
	internal bool started;

	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		// Unity keeps every pending invoke, but this stub holds one, so a second InvokeRepeating
		// replaces the first.
		invoked = methodName;
		invokeTime = Time.time + time;
		this.repeatRate = repeatRate;
	}

	public void CancelInvoke() { invoked = null; }

	internal void RunInvokes() {
		for (; invoked != null && invokeTime <= Time.time; invokeTime += repeatRate)
			Application.Call(this, invoked, null);
	}
}

public class Collider : Component { }

public class Collision { public GameObject gameObject; }

public class Animation : Component {
	public bool isPlaying;
	public void Play() { isPlaying = true; }
}

public class AudioSource : Component {
	public bool isPlaying;
	public void Play() { isPlaying = true; }
}

public static class Time {
	public static float timeScale = 1f;
	public static float time;
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

public static class PlayerPrefs {
	static Dictionary<string, int> ints = new Dictionary<string, int>();

	public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }

	public static void SetInt(string key, int value) { ints[key] = value; }

	public static void DeleteAll() { ints.Clear(); }
}

public static class Application {
	public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	public static int loadedLevel;
	// Not Unity's: how each scene is built, registered by the start.
	public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();

	public static void LoadLevel(int index) {
		GameObject.sceneObjects.Clear();
		loadedLevel = index;
		if (scenes.ContainsKey(index)) scenes[index]();
		else Debug.Log("Scene " + index + " is not in this code: the scene is empty");
	}

	// Not Unity's: one frame of deltaTime seconds: Start once on each behaviour active in the
	// hierarchy, then Update, then the invokes due.
	public static void RunFrame(float deltaTime) {
		Time.time += deltaTime * Time.timeScale;
		List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		foreach (GameObject obj in GameObject.sceneObjects.ToArray())
			if (obj.activeInHierarchy)
				foreach (Component component in obj.components)
					if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
		foreach (MonoBehaviour behaviour in behaviours)
			if (!behaviour.started) {
				behaviour.started = true;
				Call(behaviour, "Start", null);
			}
		foreach (MonoBehaviour behaviour in behaviours) Call(behaviour, "Update", null);
		foreach (MonoBehaviour behaviour in behaviours) behaviour.RunInvokes();
	}

	internal static void Call(object target, string methodName, object value) {
		MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null) method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
	}
}
}

namespace UnityEngine.UI {

public class Text : UnityEngine.Component { public string text; }
}
