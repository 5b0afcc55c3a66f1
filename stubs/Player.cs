// Stand-in for the Unity player loop: the host's part that loads scenes, runs frames (Start,
// triggers, mouse, Update, coroutines, destroys, scene loads) and takes the pointer and keys.
// Not Unity's API: the example, the tests and anyone trying a job drive the game through it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static int? requestedLevel;
		internal static long frame;

		static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Queue<bool> mouseEvents = new Queue<bool>();
		static bool mouseHeld;
		static GameObject mouseTarget;

		public static void Reset()
		{
			foreach (var go in objects.ToArray()) Drop(go);
			coroutines.Clear();
			toDestroy.Clear();
			touching.Clear();
			mouseEvents.Clear();
			Input.keys.Clear();
			Input.pressed.Clear();
			Input.mousePosition = Vector3.zero;
			mouseHeld = false;
			mouseTarget = null;
			requestedLevel = null;
			frame = 0;
			Application.loadedLevel = 0;
			Application.openedURL = null;
			Application.quitCalled = false;
			Cursor.visible = true;
		}

		public static void Load(int index)
		{
			foreach (var go in objects.ToArray())
				if (!Root(go).keep) Drop(go);
			Application.loadedLevel = index;
			if (scenes.TryGetValue(index, out var build)) build();
		}

		static GameObject Root(GameObject go) => go.transform.parent == null ? go : Root(go.transform.parent.gameObject);

		static void Drop(GameObject go)
		{
			go.destroyed = true;
			foreach (var c in go.components) c.destroyed = true;
			objects.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
			foreach (var child in go.transform.children.ToArray()) Drop(child.gameObject);
		}

		public static void MouseDown(float x, float y) { MouseMove(x, y); mouseEvents.Enqueue(true); }
		public static void MouseMove(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);
		public static void MouseUp() => mouseEvents.Enqueue(false);
		public static void KeyDown(KeyCode key) { if (Input.keys.Add(key)) Input.pressed.Add(key); }
		public static void KeyUp(KeyCode key) => Input.keys.Remove(key);

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			Triggers();
			Mouse();
			foreach (var b in Live()) if (b.started) Send(b, "Update");
			Input.pressed.Clear();
			double now = frame / 60.0;
			foreach (var co in coroutines.ToArray())
				if (!co.done && now >= co.resumeAt - 1e-6 && frame >= co.resumeFrame) Step(co);
			coroutines.RemoveAll(co => co.done);
			foreach (var obj in toDestroy.ToArray())
			{
				if (obj is GameObject go) Drop(go);
				else if (obj is Component c) c.gameObject.Remove(c);
			}
			toDestroy.Clear();
			if (requestedLevel is int level)
			{
				requestedLevel = null;
				Load(level);
			}
			frame++;
		}

		// The enabled behaviours of active objects, in creation order.
		static IEnumerable<MonoBehaviour> Live() =>
			objects.Where(go => go.activeInHierarchy).ToArray()
				.SelectMany(go => go.Behaviours()).Cast<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToArray();

		static IEnumerable<MonoBehaviour> Receivers(GameObject go) =>
			go.Behaviours().Cast<MonoBehaviour>().Where(b => b.enabled);

		static void Send(MonoBehaviour b, string message, Collider other = null)
		{
			if (!b.destroyed && b.gameObject.activeInHierarchy) b.Receive(message, other);
		}

		internal static void Step(Coroutine co)
		{
			if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; return; }
			if (!co.routine.MoveNext()) { co.done = true; return; }
			// Any yielded value but WaitForSeconds, a Coroutine included, waits one frame, unlike
			// Unity, which waits for that coroutine to finish.
			co.resumeAt = frame / 60.0 + (co.routine.Current is WaitForSeconds w ? w.seconds : 0);
			co.resumeFrame = (int)frame + 1;
		}

		static bool Eligible(BoxCollider c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

		static (float minX, float minY, float maxX, float maxY) Box(BoxCollider c)
		{
			var t = c.transform;
			Vector3 scale = t.lossyScale;
			Vector3 mid = t.position + Vector3.Scale(c.center, scale);
			float w = Math.Abs(c.size.x * scale.x) / 2, h = Math.Abs(c.size.y * scale.y) / 2;
			return (mid.x - w, mid.y - h, mid.x + w, mid.y + h);
		}

		/// <summary>
		/// Unlike Unity, any two overlapping BoxColliders on different objects get trigger messages
		/// with no trigger flag or Rigidbody needed. Overlap is tested in x and y only, and
		/// OnTriggerExit is never sent.
		/// </summary>
		static void Triggers()
		{
			var colliders = objects.SelectMany(go => go.components.OfType<BoxCollider>()).Where(Eligible).ToArray();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					var (a, b) = (colliders[i], colliders[j]);
					if (a.gameObject == b.gameObject) continue;
					var p = Box(a);
					var q = Box(b);
					if (p.minX < q.maxX && q.minX < p.maxX && p.minY < q.maxY && q.minY < p.maxY) now.Add((a, b));
				}
			foreach (var (a, b) in now)
			{
				// A side that an earlier message turned off or destroyed gets no more messages.
				if (!Eligible(a) || !Eligible(b)) continue;
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				foreach (var r in Receivers(a.gameObject).ToArray()) Send(r, message, b);
				foreach (var r in Receivers(b.gameObject).ToArray()) Send(r, message, a);
			}
			now.RemoveWhere(pair => !Eligible(pair.Item1) || !Eligible(pair.Item2));
			touching.Clear();
			touching.UnionWith(now);
		}

		/// <summary>
		/// Unlike Unity's camera raycast, a press hits the last-created eligible box that holds the
		/// pointer in x and y. At most one queued press or release is handled each frame.
		/// </summary>
		static void Mouse()
		{
			if (mouseEvents.Count > 0)
			{
				bool press = mouseEvents.Dequeue();
				if (press && !mouseHeld)
				{
					mouseHeld = true;
					Vector3 m = Input.mousePosition;
					mouseTarget = objects.SelectMany(go => go.components.OfType<BoxCollider>()).Where(Eligible)
						.LastOrDefault(c => Box(c) is var r && m.x >= r.minX && m.x <= r.maxX && m.y >= r.minY && m.y <= r.maxY)?.gameObject;
					Deliver("OnMouseDown");
				}
				else if (!press && mouseHeld)
				{
					mouseHeld = false;
					Deliver("OnMouseUp");
					mouseTarget = null;
				}
				return;
			}
			if (mouseHeld) Deliver("OnMouseDrag");
		}

		static void Deliver(string message)
		{
			if (mouseTarget == null) return;
			foreach (var b in Receivers(mouseTarget).ToArray()) Send(b, message);
		}
	}
}
