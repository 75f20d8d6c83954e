// The host's small tools for putting objects together: children, components and their fields, and the blank
// placeholders that stand for missing art and sound.
using System.Reflection;
using UnityEngine;

namespace HotelTycoon.Example
{
	static class Make
	{
		public static GameObject Child(GameObject parent, string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
		{
			GameObject child = new GameObject(name) { tag = tag };
			child.transform.position = new Vector3(x, y, z);
			child.transform.parent = parent.transform;
			child.SetActive(active);
			return child;
		}

		// A component whose missing textures, sounds, materials and styles are blank placeholders named after the field.
		public static T Add<T>(GameObject o) where T : Component, new()
		{
			T component = o.AddComponent<T>();
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(component) != null) continue;
				if (f.FieldType == typeof(Texture)) f.SetValue(component, new Texture { name = f.Name });
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(component, AudioClip.Create(f.Name, 1.5f));
				else if (f.FieldType == typeof(Material)) f.SetValue(component, new Material(f.Name));
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(component, new GUIStyle());
				else if (f.FieldType == typeof(GUISkin)) f.SetValue(component, new GUISkin { name = f.Name });
			}
			return component;
		}

		public static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

		public static Collider Box(GameObject o, float cx, float cy, float cz, float sx, float sy, float sz, bool trigger = false)
		{
			Collider c = o.AddComponent<Collider>();
			c.center = new Vector3(cx, cy, cz);
			c.size = new Vector3(sx, sy, sz);
			c.isTrigger = trigger;
			return c;
		}
	}
}
