// Stand-in for the Unity engine: scene objects and their components. Nothing is drawn or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only null reads as false here, whereas Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		/// <summary>
		/// Awake and OnEnable are not called here, unlike Unity, which calls them when the
		/// component is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.name == name);

		public static GameObject FindWithTag(string tag) => SceneManager.objects.FirstOrDefault(o => o.tag == tag);

		// Calls the method on each enabled MonoBehaviour of this object that has it, with the value where
		// it takes one.
		public void SendMessage(string methodName, object value = null)
		{
			// Disabled behaviours are skipped here, unlike Unity, whose SendMessage reaches
			// disabled scripts too.
			foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
			{
				var method = behaviour.GetType().GetMethod(methodName, Engine.Members);
				method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, steps = routine });

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Members).Invoke(this, null));

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
	}

	public class Transform : Component
	{
		private Vector3 angles;

		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// There is no parenting, so the local position is the position.
		public Vector3 localPosition { get => position; set => position = value; }

		// Read back in [0, 360), as Unity does.
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public Vector3 right => Direction(0);
		public Vector3 up => Direction(90);

		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);

		private static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

		private Vector3 Direction(float degrees)
		{
			double radians = (angles.z + degrees) * Math.PI / 180;
			return new Vector3((float)Math.Cos(radians), (float)Math.Sin(radians), 0);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
