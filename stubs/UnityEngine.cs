// Stand-in for the Unity engine: a plain host with only what the game scripts call. It runs their
// components in memory; what would reach the screen, speaker, browser or Android is logged.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// A Component passed here throws InvalidCastException, while Unity keeps that component's
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object
	{
		// The loaded scene: what Find sees and LoadScene drops.
		internal static List<GameObject> scene = new List<GameObject>();
		internal bool kept;
		List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) { return scene.Find(go => go.name == name); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		/// <summary>
		/// A message that no component handles does nothing here, while Unity logs an error by
		/// default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				Call(component, methodName, value);
			}
		}

		static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Transform parent;

		public Transform Find(string name)
		{
			GameObject child = GameObject.scene.Find(go => go.transform.parent == this && go.name == name);
			return child == null ? null : child.transform;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class MeshRenderer : Behaviour { }

	public class BoxCollider : Behaviour { }

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public float pitch = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Play " + clip.name + " loop " + loop + " volume " + volume + " pitch " + pitch);
		}

		public void Stop()
		{
			isPlaying = false;
			Debug.Log("Stop " + clip.name);
		}
	}

	public static class Resources
	{
		// There is no art here: each asset is a blank placeholder of that name.
		public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
	}

	/// <summary>
	/// Values live only in memory for the run, while Unity saves them between launches.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void DeleteAll() { ints.Clear(); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	// Set by the host.
	public static class Application
	{
		public static RuntimePlatform platform;

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class AndroidJavaObject
	{
		string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Debug.Log("LoadScene " + sceneName);
			// Objects are dropped at once, while Unity finishes loading on the next frame.
			GameObject.scene.RemoveAll(go => !go.kept);
		}
	}
}
