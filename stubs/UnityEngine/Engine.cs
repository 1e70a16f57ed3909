// Stand-in for the Unity engine (UnityEngine): its objects, components, messages, frames and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>
		/// The first component of the type on an active object, or null.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in Engine.Active())
			{
				foreach (Component component in gameObject.components)
				{
					if (type.IsInstanceOfType(component))
					{
						return component;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Scenes are never unloaded here, so every object already outlives a scene load.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static void Destroy(Object target)
		{
			target.destroyed = true;
			if (target is GameObject)
			{
				GameObject gameObject = (GameObject)target;
				Engine.objects.Remove(gameObject);
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
				}
			}
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield now; it resumes one frame later for each yield.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(routine);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed; }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Adds the component and calls its Awake at once, as Unity does.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Message(component, "Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Engine.Active())
			{
				if (gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Active().FindAll(gameObject => gameObject.tag == tag).ToArray();
		}

		/// <summary>
		/// Calls the method of that name, private too, on each of the object's components.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				received |= Engine.Message(component, methodName, value);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	/// <summary>
	/// Stand-in only: the engine's part that the start drives, the scene's objects, its frames and
	/// its waiting coroutines.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<IEnumerator> waiting = new List<IEnumerator>();

		/// <summary>
		/// True while a started coroutine waits for a later frame.
		/// </summary>
		public static bool Waiting
		{
			get { return waiting.Count > 0; }
		}

		internal static List<GameObject> Active()
		{
			return objects.FindAll(gameObject => gameObject.activeInHierarchy);
		}

		/// <summary>
		/// Destroys every object of the scene and drops its coroutines.
		/// </summary>
		public static void Clear()
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				Object.Destroy(gameObject);
			}
			waiting.Clear();
		}

		/// <summary>
		/// One frame: Start for each active behaviour not yet started, then Update, then the
		/// coroutines that waited resume.
		/// </summary>
		public static void RunFrame()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in Active())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Message(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				Message(behaviour, "Update");
			}
			IEnumerator[] resuming = waiting.ToArray();
			waiting.Clear();
			foreach (IEnumerator routine in resuming)
			{
				Step(routine);
			}
		}

		/// <summary>
		/// Sends OnApplicationQuit to every behaviour, as quitting does.
		/// </summary>
		public static void Quit()
		{
			foreach (GameObject gameObject in Active())
			{
				foreach (Component component in gameObject.components)
				{
					Message(component, "OnApplicationQuit");
				}
			}
		}

		internal static void Step(IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
				{
					waiting.Add(routine);
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}

		// Calls the named method if the component has it; as in Unity, an exception it throws is
		// logged and the frame goes on.
		internal static bool Message(Component component, string methodName, object value = null)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			catch (ArgumentException e)
			{
				Debug.LogError(e.Message);
			}
			return true;
		}
	}
}
