// Stand-in for the Unity engine, not the real one: the scripts' calls, the frames, and a log of what the screen would show.
using System.Collections;
using System.Numerics;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		protected void Say(string change) => Debug.Log(gameObject.name + " " + change);
	}

	public class MonoBehaviour : Component {
		static float time;
		bool started;
		List<(float at, Action go)> due = new();

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) due.Add((time + ((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine)));
		}

		public void Invoke(string method, float seconds) => due.Add((time + seconds, () => SendMessage(method)));

		/// <summary>
		/// Removes the object at once, whereas Unity waits until the end of the frame to destroy
		/// it.
		/// </summary>
		public static void Destroy(GameObject gameObject) {
			GameObject.scene.Remove(gameObject);
			Debug.Log(gameObject.name + " removed");
		}

		/// <summary>
		/// Unlike Unity, which messages every script on the object and by default logs an error
		/// when nothing receives, this calls only this script and skips a missing method silently.
		/// </summary>
		public void SendMessage(string method, object value = null) {
			var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			found?.Invoke(this, value == null ? null : [value]);
		}

		public static void Run(float seconds) {
			var end = time + seconds;
			do {
				time += 0.25f;
				foreach (var script in GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()) script.Frame();
			} while (time < end);
		}

		void Frame() {
			if (!started) SendMessage("Start");
			started = true;
			SendMessage("Update");
			foreach (var d in due.FindAll(d => d.at <= time)) { due.Remove(d); d.go(); }
			SendMessage("LateUpdate");
		}
	}

	public class GameObject {
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject gameObject => this;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Inactive objects are found too, which Unity's Find skips.
		/// </summary>
		public static GameObject Find(string name) => scene.Find(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);

		public void SetActive(bool value) {
			if (value != activeSelf) Debug.Log($"{transform.parent?.gameObject.name} {name} {(value ? "shown" : "hidden")}".Trim());
			activeSelf = value;
		}
	}

	public class Transform : Component {
		public Vector3 position, forward;
		public Transform parent;

		public void LookAt(Vector3 point) {
			var direction = Vector3.Normalize(point - position);
			if (direction != forward) Say("faces " + (forward = direction));
		}

		public Transform FindChild(string name) => GameObject.scene.Find(o => o.transform.parent == this && o.name == name).transform;
	}

	public class Animation : Component {
		string clip;
		public void Play(string name) { if (name != clip) Say("plays " + (clip = name)); }
	}

	public class ParticleSystem : Component {
		public void Play() => Say("plays");
		public void Stop() => Say("stops");
	}

	public class MeshRenderer : Component { public bool enabled { set => Say(value ? "shown" : "hidden"); } }
	public class Rigidbody : Component { }
	public class Collision { }
	public record WaitForSeconds(float seconds);

	public static class PlayerPrefs {
		static Dictionary<string, float> saved = new();
		public static float GetFloat(string key, float fallback) => saved.GetValueOrDefault(key, fallback);
		/// <summary>
		/// Reads the float store and truncates, whereas Unity keeps ints and floats apart.
		/// </summary>
		public static int GetInt(string key, int fallback) => (int)GetFloat(key, fallback);
		public static void SetFloat(string key, float value) => Debug.Log(key + " saved: " + (saved[key] = value));
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application {
		public static void LoadLevel(string name) => Debug.Log("Loading scene " + name);
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(int buildIndex) => Application.LoadLevel(buildIndex.ToString());
	}
}

namespace UnityEngine.UI {
	public class Button : Component { public bool interactable; }
}
