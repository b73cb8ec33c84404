// Stand-in for the game engine's object model (GameObjects, components, behaviours), written from
// what src/ calls. Runtime state that a copy must not share is marked NonSerialized.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Copies the original's GameObject with its children and components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			var root = Copy(source, copies);
			foreach (var pair in copies)
				for (var type = pair.Key.GetType(); type != typeof(Object); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!field.IsDefined(typeof(NonSerializedAttribute), false)) {
							var value = field.GetValue(pair.Key);
							// A list or array field ends up shared by reference between the
							// original and the copy, whereas Unity gives the copy its own
							// serialized contents.
							field.SetValue(pair.Value, value is Object known && copies.TryGetValue(known, out var copy) ? copy : value);
						}
			root.name = source.name + "(Clone)";
			root.transform.position = position;
			root.transform.rotation = rotation.value;
			return copies[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name);
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (var component in source.components.Skip(1))
				copies[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType(), true));
			foreach (var child in source.transform.children)
				Copy(child.gameObject, copies).transform.Adopt(copy.transform);
			return copy;
		}

		/// <summary>Every component of the type on an active GameObject.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.scene.Where(o => o.active).SelectMany(o => o.components).OfType<T>().ToArray();
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			// Only a GameObject passes this cast, so a component throws here, whereas Unity's
			// Destroy removes just that component.
			Engine.Doom((GameObject)obj, t);
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool destroyed;
		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		/// <summary>Get: active itself and every parent; set: itself.</summary>
		public bool active {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Attach((Component)Activator.CreateInstance(typeof(T), true));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>The first active GameObject of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			// Compares the whole name, so a slash path finds nothing here, while Unity's Find
			// walks such a path through the hierarchy.
			return Engine.scene.FirstOrDefault(o => o.name == name && o.active);
		}

		internal Component Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Component GetComponent(Type type)
		{
			return owner.components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.Begin(new Coroutine { owner = this, routine = routine });
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public void StopAllCoroutines()
		{
			Engine.Stop(this);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double due;
		internal bool realtime;
		internal int frame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>A wait in unscaled time, which runs on while timeScale is 0.</summary>
	public sealed class WaitForSecondsRealtime
	{
		internal readonly float seconds;

		public WaitForSecondsRealtime(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
