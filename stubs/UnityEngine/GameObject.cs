// Stand-in for Unity's GameObject: a named, taggable holder of components, found by name while active.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			FrameLoop.objects.Add(this);
		}

		/// <summary>
		/// Only the flag changes here; Unity also calls the scripts' OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type needed in required.types)
					if (!components.Exists(needed.IsInstanceOfType))
						AddComponent(needed);
			// Unity calls Awake within AddComponent on an active object; here it waits for the
			// next FrameLoop.Step.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				script.Call(methodName, value);
		}
	}
}
