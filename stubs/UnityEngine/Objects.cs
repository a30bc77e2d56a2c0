// Stand-in for the Unity engine (see Engine.cs): objects, components and scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

		/// <summary>False once destroyed, or for null.</summary>
		public static implicit operator bool(Object exists) => exists is not null && !exists.destroyed;

		internal virtual void Gone() => destroyed = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal bool activeSelf = true;

		public Transform transform => (Transform)components[0];

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		internal override void Gone()
		{
			base.Gone();
			foreach (Component component in components.ToList())
				component.Gone();
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal override void Gone()
		{
			base.Gone();
			gameObject.components.Remove(this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		readonly List<(string method, double due)> invokes = new List<(string, double)>();

		internal bool Runs => enabled && gameObject.activeSelf && !destroyed;

		/// <summary>Calls the method by name after the delay, counted in scaled time.</summary>
		public void Invoke(string methodName, float time) => invokes.Add((methodName, Engine.time + time));

		public static void print(object message) => Debug.Log(message);

		internal void RunInvokes()
		{
			List<(string method, double due)> due = invokes.Where(i => i.due <= Engine.time + 1e-6).ToList();
			invokes.RemoveAll(due.Contains);
			foreach ((string method, double _) in due)
				if (!destroyed) Call(method);
		}

		internal void Call(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public enum WrapMode { Default = 0, Loop = 2 }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>The clip that plays now, for the host to show.</summary>
		public string playing;

		/// <summary>
		/// A name with no state gets a new state in this stub, where Unity returns null for a clip
		/// the Animation lacks.
		/// </summary>
		public AnimationState this[string name] =>
			states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

		/// <summary>
		/// Play only records the clip name and nothing is animated, unlike Unity's Animation, which
		/// starts playing the clip.
		/// </summary>
		public void Play(string animation) => playing = animation;
	}

	public enum RigidbodyConstraints { None = 0 }

	/// <summary>
	/// Only holds its constraints: no physics moves this body, unlike Unity's Rigidbody, which the
	/// physics engine moves.
	/// </summary>
	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public class AudioSource : Behaviour { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture : Object { }
}
