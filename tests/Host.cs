// Builds the objects a scene would hold and plays the pointer as a person would, through the
// engine stand-in's Player host calls.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
	protected Host()
	{
		Player.Reset();
		Player.scenes.Clear();
	}

	/// An active object at (x, y) with the given components, added in order as a scene holds them.
	protected static GameObject Make(string name, float x = 0, float y = 0, params Type[] parts)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		foreach (var part in parts)
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(part).Invoke(go, null);
		return go;
	}

	protected static GameObject Sprite(string name, float x = 0, float y = 0, float alpha = 1)
	{
		var go = Make(name, x, y, typeof(tk2dSprite));
		go.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return go;
	}

	protected static void Sounds(params string[] names)
	{
		foreach (var name in names) Make(name, 0, 0, typeof(AudioSource));
	}

	protected static GameObject Button(string name, float x, float y, GameObject target, string action)
	{
		var go = Make(name, x, y);
		var button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.ActionDown = action;
		return go;
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static Vector3 At(string name) => Find(name).transform.position;

	protected static void Press(float x, float y)
	{
		Player.MouseDown(x, y);
		Player.Frame();
		Player.MouseUp();
		Player.Frame();
	}

	protected static void Press(string name) => Press(At(name).x, At(name).y);

	protected static Vector3 V(float x, float y) => new Vector3(x, y, 0);

	/// Presses at the first point, moves through the others in steps of at most 0.05 with one
	/// frame each, holds for the given frames, then releases.
	protected static void DragAlong(int hold, params Vector3[] points)
	{
		Player.MouseDown(points[0].x, points[0].y);
		Player.Frame();
		for (int k = 1; k < points.Length; k++)
		{
			var (from, to) = (points[k - 1], points[k]);
			int steps = Math.Max(1, (int)Math.Ceiling((to - from).magnitude / 0.05f));
			for (int i = 1; i <= steps; i++)
			{
				var p = Vector3.Lerp(from, to, i / (float)steps);
				Player.MouseMove(p.x, p.y);
				Player.Frame();
			}
		}
		for (int i = 0; i < hold; i++) Player.Frame();
		Player.MouseUp();
		Player.Frame();
	}

	protected static void DragTo(string tool, float x, float y) => DragAlong(0, At(tool), V(x, y));

	protected static GameObject Under(GameObject parent, GameObject child)
	{
		child.transform.parent = parent.transform;
		return child;
	}

	protected static GameObject Collider(string name, float x, float y, float size, bool enabled)
	{
		var go = Make(name, x, y, typeof(BoxCollider));
		go.GetComponent<BoxCollider>().size = V(size, size);
		go.GetComponent<BoxCollider>().enabled = enabled;
		return go;
	}

	protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 2);

	protected static void Near(float x, float y, Vector3 actual)
	{
		Near(x, actual.x);
		Near(y, actual.y);
	}

	protected static float Alpha(string name) => Find(name).GetComponent<tk2dSprite>().color.a;

	protected static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;
}
