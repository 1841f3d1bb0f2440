// Stand-in for the DOTween plug-in (DG.Tweening): DOTweenAnimation components and the Transform/Image
// shortcuts, played over frames through the engine's tween hook (linear ease).
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	/// <summary>A running shortcut tween: changes one value from its start (read on the first
	/// frame) to the end over `duration`, then calls OnComplete. Killed silently if its target
	/// is destroyed.</summary>
	public class Tweener
	{
		readonly UnityEngine.Object target;
		readonly float duration;
		readonly Action begin;
		readonly Action<float> apply;
		TweenCallback onComplete;
		float elapsed;
		bool started;

		internal Tweener(UnityEngine.Object target, float duration, Action begin, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.begin = begin;
			this.apply = apply;
			Host.AddTween(Step);
		}

		public Tweener OnComplete(TweenCallback action)
		{
			onComplete = action;
			return this;
		}

		bool Step(float dt)
		{
			if (target == null) return false;
			if (!started) { started = true; begin(); }
			elapsed += dt;
			float p = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
			apply(p);
			if (p < 1f) return true;
			if (onComplete != null) onComplete();
			return false;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration)
		{
			float from = 0f;
			return new Tweener(t, duration, () => from = t.localPosition.x, p =>
			{
				Vector3 v = t.localPosition;
				t.localPosition = new Vector3(Mathf.Lerp(from, endValue, p), v.y, v.z);
			});
		}

		public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration)
		{
			float from = 0f;
			return new Tweener(t, duration, () => from = t.localPosition.y, p =>
			{
				Vector3 v = t.localPosition;
				t.localPosition = new Vector3(v.x, Mathf.Lerp(from, endValue, p), v.z);
			});
		}

		public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
		{
			Vector3 from = Vector3.zero;
			return new Tweener(t, duration, () => from = t.localPosition,
				p => t.localPosition = Vector3.Lerp(from, endValue, p));
		}

		/// <summary>Turns each Euler angle the short way round to endValue.</summary>
		public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration)
		{
			Vector3 from = Vector3.zero;
			return new Tweener(t, duration, () => from = t.localEulerAngles, p =>
			{
				if (p >= 1f) { t.localEulerAngles = endValue; return; }
				t.localEulerAngles = new Vector3(LerpAngle(from.x, endValue.x, p),
					LerpAngle(from.y, endValue.y, p), LerpAngle(from.z, endValue.z, p));
			});
		}

		public static Tweener DOScale(this Transform t, float endValue, float duration)
		{
			return t.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
		{
			Vector3 from = Vector3.zero;
			return new Tweener(t, duration, () => from = t.localScale,
				p => t.localScale = Vector3.Lerp(from, endValue, p));
		}

		/// <summary>Fades the image's colour alpha (DOTween's UI module).</summary>
		public static Tweener DOFade(this Image image, float endValue, float duration)
		{
			float from = 0f;
			return new Tweener(image, duration, () => from = image.color.a, p =>
			{
				Color c = image.color;
				image.color = new Color(c.r, c.g, c.b, Mathf.Lerp(from, endValue, p));
			});
		}

		static float LerpAngle(float a, float b, float p)
		{
			float d = ((b - a) % 360f + 540f) % 360f - 180f;
			return a + d * p;
		}
	}

	/// <summary>The inspector-set DOTween component. Its tween is a progress 0..1 over
	/// `duration` (what it animates is the scene's, not the scripts'): played forward by
	/// DORestart/DOPlayForward (invoking onComplete on reaching 1) and backward by
	/// DOPlayBackwards (to 0, no callback).</summary>
	public class DOTweenAnimation : MonoBehaviour
	{
		public float duration = 1f;
		public UnityEvent onComplete = new UnityEvent();
		/// <summary>Plays on unscaled time, on while time is stopped too.</summary>
		public bool isIndependentUpdate;

		// Playing state lives outside the component so an Instantiate'd copy starts idle.
		class PlayState { public float progress; public bool forward; public bool playing; public int token; }
		static readonly ConditionalWeakTable<DOTweenAnimation, PlayState> states = new ConditionalWeakTable<DOTweenAnimation, PlayState>();

		/// <summary>Where the tween is, 0 (start) to 1 (end); for the host and tests.</summary>
		public float progress { get { return State.progress; } }

		/// <summary>True while playing in either direction; for the host and tests.</summary>
		public bool isPlaying { get { return State.playing; } }

		PlayState State { get { return states.GetValue(this, _ => new PlayState()); } }

		public void DORestart()
		{
			DORestart(false);
		}

		public void DORestart(bool fromHere)
		{
			State.progress = 0f;
			Play(true);
		}

		public void DOPlayForward()
		{
			Play(true);
		}

		public void DOPlayBackwards()
		{
			Play(false);
		}

		void Play(bool forward)
		{
			PlayState s = State;
			s.forward = forward;
			if (forward ? s.progress >= 1f : s.progress <= 0f) { s.playing = false; return; }
			if (s.playing) return;   // already stepping: it just follows the new direction
			s.playing = true;
			int token = ++s.token;
			Host.AddTween(dt => Step(s, token, dt));
		}

		bool Step(PlayState s, int token, float dt)
		{
			if (this == null || !s.playing || s.token != token) return false;
			float delta = duration > 0f ? (isIndependentUpdate ? Time.unscaledDeltaTime : dt) / duration : 1f;
			if (s.forward)
			{
				s.progress = System.Math.Min(1f, s.progress + delta);
				if (s.progress < 1f) return true;
				s.playing = false;
				// A listener may restart it; that play gets its own step.
				if (onComplete != null) onComplete.Invoke();
				return false;
			}
			s.progress = System.Math.Max(0f, s.progress - delta);
			if (s.progress > 0f) return true;
			s.playing = false;
			return false;
		}
	}
}
