// Stand-in for HOTween: the members moveMenu calls, tweening a Vector3 property with EaseInBack.
using System;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		EaseInBack
	}

	public class TweenParms
	{
		public float delay;
		public string property;
		public Vector3 value;

		public TweenParms Delay(float delay)
		{
			this.delay = delay;
			return this;
		}

		public TweenParms Prop(string property, Vector3 value)
		{
			this.property = property;
			this.value = value;
			return this;
		}

		/// <summary>
		/// The ease type is ignored here: every Tweener applies the same back-ease curve, whereas
		/// HOTween applies the type passed in.
		/// </summary>
		public TweenParms Ease(EaseType easeType)
		{
			return this;
		}
	}

	public static class HOTween
	{
		public static Tweener To(Component target, float duration, TweenParms parms)
		{
			Tweener tweener = target.gameObject.AddComponent<Tweener>();
			tweener.target = target;
			tweener.property = target.GetType().GetProperty(parms.property);
			tweener.from = (Vector3)tweener.property.GetValue(target);
			tweener.duration = duration;
			tweener.parms = parms;
			return tweener;
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class Tweener : MonoBehaviour
	{
		public Component target;
		public PropertyInfo property;
		public Vector3 from;
		public float duration;
		public TweenParms parms;
		private float elapsed;

		void Update()
		{
			if (elapsed >= parms.delay + duration)
			{
				return;
			}
			elapsed += Time.deltaTime;
			float t = Math.Min(1f, (elapsed - parms.delay) / duration);
			if (t > 0f)
			{
				float eased = t * t * (2.70158f * t - 1.70158f);
				Vector3 to = parms.value;
				property.SetValue(target, new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased));
			}
		}
	}
}
