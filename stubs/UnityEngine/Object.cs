// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): only what the scripts in src/ call, plus the bookkeeping that
// Engine needs to run them. Not the engine itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// Deep-copies a GameObject with its children and components; references that point into
		/// the original point into the copy. The copy wakes at once.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			// Only a GameObject may be passed; a Component throws InvalidCastException here,
			// whereas Unity copies the component's whole GameObject and returns the copied
			// component.
			GameObject source = (GameObject)original;
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component)
					CopyFields(pair.Key, pair.Value, map);
			Engine.Wake(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.Attach(parent);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.components)
				if (!(component is Transform))
					map[component] = copy.Attach(component.GetType());
			foreach (Transform child in source.transform)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Object source, Object copy, Dictionary<Object, Object> map)
		{
			// Only public instance fields are copied, whereas Unity also copies private fields
			// marked SerializeField.
			for (Type type = source.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					field.SetValue(copy, MapValue(field.GetValue(source), map));
		}

		static object MapValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object obj && map.TryGetValue(obj, out Object mapped))
				return mapped;
			if (value is Object[] array)
			{
				var copy = (Object[])array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy[i] = (Object)MapValue(copy[i], map);
				return copy;
			}
			return value;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>Takes effect at the end of the frame in which the delay has passed.</summary>
		public static void Destroy(Object obj, float seconds)
		{
			// A Component passed here throws InvalidCastException, whereas Unity destroys just
			// that component.
			Engine.destroys.Add(new KeyValuePair<float, GameObject>(Engine.time + seconds, (GameObject)obj));
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Component>();
			foreach (GameObject go in Engine.Live(true))
				foreach (Component component in go.components)
					if (type.IsInstanceOfType(component))
						found.Add(component);
			Array result = Array.CreateInstance(type, found.Count);
			Array.Copy(found.ToArray(), result, found.Count);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(typeof(Transform));
			Engine.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy); }
		}

		internal Component Attach(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Wakes the new component at once, unless a scene is being built.</summary>
		public T AddComponent<T>() where T : Component
		{
			var component = (T)Attach(typeof(T));
			if (!Engine.loading)
				Engine.Wake(this);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parentTransform)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && !Engine.loading)
				Engine.Wake(this);
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (Transform child in transform)
				child.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		/// <summary>Calls the method on every component that has it, private and inherited ones included.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
				Engine.Call(component, methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Live(true))
				if (go.name == name)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.Live(true))
				if (go.tag == tag)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the method after that much game time.</summary>
		public void Invoke(string methodName, float seconds)
		{
			Engine.invokes.Add(new KeyValuePair<float, Action>(Engine.time + seconds, () => {
				if (this && gameObject)
					Engine.Call(this, methodName, null);
			}));
		}
	}
}
