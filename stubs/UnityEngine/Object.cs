// Stand-in for the Unity engine (not Unity itself): Object, GameObject and Component as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsDead { get { return destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.IsDead, bNull = b is null || b.IsDead;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !(o == null); }

		/// <summary>
		/// Compares references only; Unity's Equals, like ==, treats a destroyed object as equal to
		/// null.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		/// <summary>
		/// Unity adds the type in brackets after the name.
		/// </summary>
		public override string ToString() { return name; }

		// Takes effect at the end of the frame, as in the engine.
		public static void Destroy(Object obj)
		{
			if (obj is null || obj.IsDead) return;
			Engine.toDestroy.Add(obj);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original is Component c ? c.gameObject : original as GameObject;
			GameObject copy = Cloner.Clone(source, position, rotation);
			if (original is Component comp) return copy.components[source.components.IndexOf(comp)] as T;
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool isPrefab; // a root kept out of the scene
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			isPrefab = prefab;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		internal bool InScene { get { return !IsDead && !transform.root.gameObject.isPrefab; } }

		internal bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value) { active = value; }

		// The host's way to put a component on an object.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		// The active objects of the loaded scene, in the order they were made.
		internal static IEnumerable<GameObject> Live { get { return Engine.objects.Where(o => o.InScene && o.activeInHierarchy); } }

		public static GameObject Find(string name) { return Live.FirstOrDefault(o => o.name == name); }

		/// <summary>
		/// An unknown tag gives null here, and an empty array in FindGameObjectsWithTag; Unity
		/// throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Live.FirstOrDefault(o => o.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Live.Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal override bool IsDead { get { return destroyed || gameObject is null || gameObject.destroyed; } }

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		/// <summary>
		/// Unlike the string overload, this one does not call Alive, so it still answers for a
		/// destroyed component; Unity throws MissingReferenceException.
		/// </summary>
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		public Component GetComponent(string type) { Alive(); return gameObject.GetComponent(type); }

		// The engine refuses the members of a destroyed object.
		internal void Alive() { if (IsDead) throw new MissingReferenceException("The object of type " + GetType().Name + " has been destroyed but you are still trying to access it."); }
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}
}
