// Stand-in for the Unity engine, which can't be had here: objects, components, transforms,
// colliders, sound and particle switches, vectors, colours, input, time and scene loading, with
// the members the game's scripts call. Player.cs drives it frame by frame (shared/engine.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 one => new Vector2(1, 1);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
	}

	public enum KeyCode { None, Escape, Space, Return }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at one sixtieth, unlike Unity, where it is the measured length of the last frame.
		/// </summary>
		public static float deltaTime => 1f / 60f;
		public static float time => (float)(Player.frame / 60.0);
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
	}

	public class Object
	{
		string ownName;
		internal bool destroyed;
		public virtual string name { get => ownName; set => ownName = value; }

		public static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			Player.toDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			if (obj is GameObject go) go.keep = true;
			else if (obj is Component c) c.gameObject.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in Player.objects)
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (c is T t && !c.destroyed) return t;
			return null;
		}

		// Like Unity's, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Player.objects.Add(this);
		}

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag changes; unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// Unlike Unity, no Awake is ever called on the new component.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) Attach((Component)Activator.CreateInstance(r.type));
			var c = new T();
			Attach(c);
			return c;
		}

		Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c));

		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

		internal Component[] Behaviours() => components.Where(c => c is MonoBehaviour && !c.destroyed).ToArray();

		public void SendMessage(string method)
		{
			bool received = false;
			foreach (MonoBehaviour b in Behaviours()) received |= b.Receive(method);
			// Unity logs an error for a message with no receiver; this stub throws instead.
			if (!received) throw new MissingMethodException($"SendMessage {method} has no receiver on {name}");
		}

		internal void Remove(Component c)
		{
			c.destroyed = true;
			components.Remove(c);
		}

		public static GameObject Find(string name) =>
			Player.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public void SendMessage(string method) => gameObject.SendMessage(method);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles = Vector3.zero;

		/// <summary>
		/// Rotation is ignored here and in position, unlike Unity, where a parent's rotation turns
		/// its children's offsets and scale.
		/// </summary>
		internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
				localPosition = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
			}
		}

		static float Div(float a, float b) => b == 0 ? 0 : a / b;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			Player.coroutines.Add(co);
			Player.Step(co);
			return co;
		}

		public static void print(object message) => Console.WriteLine(message);

		// Calls the named method, public or private, if this behaviour has it; an IEnumerator
		// result runs as a coroutine.
		internal bool Receive(string message, Collider other = null)
		{
			var types = other == null ? Type.EmptyTypes : new[] { typeof(Collider) };
			var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
			if (m == null) return false;
			if (m.Invoke(this, other == null ? null : new object[] { other }) is IEnumerator routine) StartCoroutine(routine);
			return true;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center = Vector3.zero;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Only Play and Stop change it; unlike Unity, a clip never ends on its own.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// One fixed camera on no GameObject, unlike Unity, which returns the enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get; } = new Camera();
		// One screen unit is one world unit.
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string openedURL { get; internal set; }
		public static bool quitCalled { get; internal set; }

		public static void LoadLevel(int index) => Player.requestedLevel = index;

		/// <summary>
		/// Unlike Unity, no browser opens; the URL is printed and kept in openedURL.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			openedURL = url;
		}

		/// <summary>
		/// Unlike Unity, nothing closes; the call is only printed and recorded.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitCalled = true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static void LoadScene(int index) => Application.LoadLevel(index);
		public static Scene GetActiveScene() => new Scene { buildIndex = Application.loadedLevel };
	}
}

namespace UnityEngine.UI
{
}
