// Stand-in for the Unity engine, not Unity: game objects, their components and behaviours.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name, tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		// Joins the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Application.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Application.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Application.objects.Find(o => o.name == name);

		/// <summary>
		/// A message that no behaviour has is silently skipped here, while Unity's SendMessage by
		/// default logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Application.Call(b, methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Application.invokes.Add((this, methodName, Time.time + time));

		public static void print(object message) => Console.Error.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation) => position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;

		/// <summary>
		/// The force is added straight to velocity, unscaled by mass or time, and nothing here
		/// moves an object by its velocity, unlike Unity's physics.
		/// </summary>
		public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
	}

	// Play and the parameters are only kept; nothing is animated.
	public class Animator : Component
	{
		public string state;
		public Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void Play(string stateName) => state = stateName;
		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
	}

	public class Collider2D : Component
	{
	}

	// A trigger box of size centred on its object.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class ScriptableObject
	{
		public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T));
	}
}
