// Plain stand-in for the Unity engine: only what the game's scripts and the example host use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		bool destroyed;

		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		// Copies a GameObject with its components and child objects, as a prefab is copied.
		public static Object Instantiate(Object original) {
			// Only GameObjects can be copied here; Unity's Instantiate also copies single
			// components. Fields are cloned shallowly, so references inside the copy still point
			// into the original rather than being remapped as Unity does.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					Component clone = (Component)c.MemberwiseClone();
					clone.gameObject = copy;
					copy.components.Add(clone);
				}
			}
			foreach (Transform child in source.transform.children) {
				((GameObject)Instantiate(child.gameObject)).transform.parent = copy.transform;
			}
			return copy;
		}

		public static void Destroy(Object o) {
			// Takes effect at once here, detaching the object from its parent; Unity defers
			// destruction to the end of the frame.
			o.destroyed = true;
			if (o is GameObject) {
				((GameObject)o).transform.parent = null;
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		// The running coroutines; the host resumes them once a frame.
		public static List<IEnumerator> coroutines = new List<IEnumerator>();

		// Whatever a coroutine yields takes one frame, so an AsyncOperation is done when it resumes.
		public static void ResumeCoroutines() {
			foreach (IEnumerator routine in coroutines.ToArray()) {
				if (routine.Current is AsyncOperation) {
					((AsyncOperation)routine.Current).isDone = true;
				}
				if (!routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
		}
	}

	public class AsyncOperation {
		public bool isDone;
	}

	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}

	public class GameObject : Object {
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component {
			T found = GetComponent<T>();
			// Inactive objects are searched too; Unity's default skips components on inactive
			// GameObjects.
			for (int i = 0; found == null && i < transform.children.Count; i++) {
				found = transform.children[i].gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		// Calls the method, private ones too, on each component that has it.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					IEnumerator routine = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
					if (routine != null && routine.MoveNext()) {
						MonoBehaviour.coroutines.Add(routine);
					}
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		public List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale;
		public Vector3 localEulerAngles;
		public Quaternion rotation;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
	}

	public struct Color32 {
	}

	public class Sprite : Object {
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}

		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public enum UserAuthorization {
		WebCam
	}

	public static class Application {
		// What the player answers to the camera prompt, a frame after it is asked; the host sets it.
		public static bool webCamAllowed;
		public static int loadedLevel;
		static AsyncOperation prompt;

		public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) {
			return prompt = new AsyncOperation();
		}

		public static bool HasUserAuthorization(UserAuthorization mode) {
			return webCamAllowed && prompt.isDone;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("Opening URL " + url);
		}

		public static void LoadLevel(int index) {
			// Only records the index; unlike Unity, the current scene is not replaced.
			loadedLevel = index;
			Console.WriteLine("Loading level " + index);
		}
	}

	public struct WebCamDevice {
		public string name;
	}

	public class WebCamTexture : Texture {
		// The cameras that the host lists.
		public static WebCamDevice[] devices = new WebCamDevice[0];
		public string deviceName;
		public bool isPlaying { get; private set; }

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS) {
			this.deviceName = deviceName;
		}

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}
}
