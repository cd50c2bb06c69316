// Stand-in for the Unity engine (not Unity): objects, components and behaviours, with only the
// members the game's scripts call, plus AddComponent for the host that builds the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public bool active { get; set; } = true;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag no object carries simply gives null in this stub; Unity throws for a tag that
			// is not defined in the project.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		/// <summary>Calls the method on every behaviour of the object, with value where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName, value);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag { get { return gameObject.tag; } }

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		/// <summary>Calls the method after time seconds and then every repeatRate seconds, on scaled time.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, next = Engine.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
