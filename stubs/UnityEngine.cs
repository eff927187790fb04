// Stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine {
	public static class VectorExtensions {
		extension(Vector3 v) {
			public float sqrMagnitude => v.LengthSquared();
		}
	}

	public class GameObject {
		public static List<GameObject> scene = new();
		public string name, tag;
		public Transform transform;
		internal List<Component> components = new();
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() => Add(new T());
		internal T Add<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();
		// Calls the private method of that name on each component that has one, as the engine calls Start or Update.
		public void SendMessage(string method, params object[] args) {
			foreach (var c in components)
				c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			// The copy keeps the original's name, whereas Unity's Instantiate appends "(Clone)".
			var copy = new GameObject(original.name) { tag = original.tag };
			foreach (var c in original.components.Skip(1))
				copy.Add((Component)c.MemberwiseClone());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 position, forward;
		public Quaternion rotation = Quaternion.Identity;
		public Transform parent;
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Collider : Component {
		public string tag => gameObject.tag;
	}

	// No mesh: it drives straight on to the destination, speed / 10 a frame.
	public class NavMeshAgent : Component {
		public bool pathPending;
		public float speed;
		Vector3? destination;
		public void SetDestination(Vector3 target) => destination = target;
		public float remainingDistance => destination is Vector3 d ? Vector3.Distance(d, transform.position) : 0;
		void Update() {
			var remaining = remainingDistance;
			if (remaining > 0)
				transform.position = Vector3.Lerp(transform.position, destination.Value, Math.Min(1, speed / 10 / remaining));
		}
	}

	public static class Debug {
		// There is no editor to pause.
		public static void Break() { }
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
}

namespace UnityEngine.Events {
	/// <summary>
	/// UnityEvent is a plain delegate here, while in Unity it is a class with AddListener and
	/// Invoke.
	/// </summary>
	public delegate void UnityEvent();
}
