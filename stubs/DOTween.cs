// Stand-in for the DOTween library, which can't be had here: Transform.DOJump and DOLocalMove,
// SetLoops, and DOTween.Play/Pause by id. Tweens advance once a frame through one kept object of
// the stand-in's own, starting on the frame after they are made.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
	public class Tween
	{
		public object id;
		internal Transform target;
		internal float duration, elapsed;
		internal int loops = 1;
		internal bool playing = true, begun;
		internal long madeOnFrame = Player.frame;
		internal Action begin;
		internal Action<float> apply;

		internal bool Advance()
		{
			if (target == null) return false;
			if (!playing) return true;
			if (!begun) { begun = true; begin(); }
			elapsed += Time.deltaTime;
			// Progress here is linear, unlike DOTween, whose default ease is OutQuad.
			float t = elapsed >= duration - 1e-4f ? 1 : elapsed / duration;
			apply(t);
			if (t < 1) return true;
			if (loops > 0 && --loops == 0) return false;
			elapsed = 0;
			return true;
		}
	}

	public class Sequence : Tween { }

	public static class TweenSettingsExtensions
	{
		public static T SetLoops<T>(this T tween, int loops) where T : Tween
		{
			tween.loops = loops;
			return tween;
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// snapping is ignored in this stub, unlike DOTween, which rounds the values to whole
		/// numbers when it is true.
		/// </summary>
		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			var tween = new Sequence { target = target, duration = duration };
			Vector3 start = Vector3.zero;
			tween.begin = () => start = target.position;
			tween.apply = t =>
			{
				float hop = t * Math.Max(numJumps, 1) % 1;
				if (t >= 1) hop = 0;
				target.position = Vector3.Lerp(start, endValue, t) + new Vector3(0, jumpPower * 4 * hop * (1 - hop), 0);
			};
			return DOTween.Add(tween);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			var tween = new TweenerCore<Vector3, Vector3, VectorOptions> { target = target, duration = duration };
			Vector3 start = Vector3.zero;
			tween.begin = () => start = target.localPosition;
			tween.apply = t => target.localPosition = Vector3.Lerp(start, endValue, t);
			return DOTween.Add(tween);
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();
		static GameObject runner;

		internal static T Add<T>(T tween) where T : Tween
		{
			if (runner == null)
			{
				tweens.Clear();
				runner = new GameObject("[DOTween]");
				runner.AddComponent<DOTweenComponent>();
				UnityEngine.Object.DontDestroyOnLoad(runner);
			}
			tweens.Add(tween);
			return tween;
		}

		internal static void Update()
		{
			foreach (var tween in tweens.ToArray())
				if (tween.madeOnFrame < Player.frame && !tween.Advance()) tweens.Remove(tween);
		}

		public static int Play(object id) => Set(id, true);
		public static int Pause(object id) => Set(id, false);

		static int Set(object id, bool playing)
		{
			int count = 0;
			foreach (var tween in tweens)
				if (Equals(tween.id, id)) { tween.playing = playing; count++; }
			return count;
		}
	}

	public class DOTweenComponent : MonoBehaviour
	{
		void Update() => DOTween.Update();
	}
}

namespace DG.Tweening.Core
{
	public class TweenerCore<T1, T2, TPlugOptions> : Tween { }
}

namespace DG.Tweening.Plugins.Options
{
	public struct VectorOptions { }
}
