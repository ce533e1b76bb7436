// Small working replacement for the DOTween members the menu calls: scale tweens with an ease,
// moved on by the host once a frame through DOTween.ManualUpdate.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear, OutBack }

	public class Tween
	{
		internal Transform target;
		internal Vector3 from, to;
		internal float duration, elapsed;
		internal Ease ease;

		public Tween SetEase(Ease ease)
		{
			this.ease = ease;
			return this;
		}
	}

	public static class DOTween
	{
		internal static List<Tween> running = new List<Tween>();

		public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
		{
			foreach (Tween tween in running.ToArray())
			{
				tween.elapsed += deltaTime;
				float t = Math.Min(tween.elapsed / tween.duration, 1f) - 1f;
				// Back ease-out with overshoot 1.70158; plain t + 1 for Linear.
				t = tween.ease == Ease.OutBack ? t * t * (2.70158f * t + 1.70158f) + 1f : t + 1f;
				Vector3 a = tween.from, b = tween.to;
				tween.target.localScale = new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
				if (tween.elapsed >= tween.duration)
				{
					tween.target.localScale = b;
					running.Remove(tween);
				}
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
		{
			Tween tween = new Tween { target = target, from = target.localScale, to = endValue, duration = duration };
			DOTween.running.Add(tween);
			return tween;
		}
	}
}
