// Stand-in for the Unity engine: only what src/ and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 up = new Vector2(0, 1);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static float Angle(Vector2 from, Vector2 to)
		{
			float lengths = (float)Math.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			if (lengths == 0f)
			{
				return 0f;
			}
			return (float)(Math.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1f, 1f)) * 180 / Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// Keeps the angles exactly as passed to Euler, so -90 stays -90, unlike Unity, which
		/// reports them from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static bool Approximately(float a, float b)
		{
			return Math.Abs(a - b) < 1e-6f;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Writable here so tests can fix the frame time; in Unity it is read-only.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localPosition { get; set; }
		public Quaternion rotation { get; set; }

		/// <summary>
		/// Mirrors localPosition, unlike Unity, where position is in world space and includes
		/// parents.
		/// </summary>
		public Vector3 position
		{
			get { return localPosition; }
			set { localPosition = value; }
		}
	}

	public class Camera
	{
		/// <summary>
		/// Returns the point unchanged, unlike Unity, which projects it to pixel coordinates.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public class GameObject
	{
		public Transform transform;
		private List<Component> components = new List<Component>();

		public GameObject()
		{
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}
}
