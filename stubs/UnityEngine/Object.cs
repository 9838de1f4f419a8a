// Stand-in for the Unity engine: the base of every engine object, with copying and deferred destroying.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string _name = "";
		internal bool _destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj._destroyed;
		}

		// As the engine does, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !(bool)a, bNull = !(bool)b;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Only a GameObject can be copied here, because a component original leaves source null
		/// and fails; Unity instead copies the component's whole object and returns the copy of
		/// that component.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) {
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
				}
			}
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Host.Destroy(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Host.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go._keep = true;
		}

		private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy._active = source._active;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.SetParentLocal(parent);
			foreach (Component c in source._components) {
				if (!(c is Transform)) {
					map[c] = copy.AddComponent(c.GetType());
				}
			}
			foreach (Transform child in source.transform.children) {
				CopyTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		// Copies what the engine would serialize: every field of its own components, and the public or
		// [SerializeField] fields of scripts; references into the copied hierarchy point at their copies.
		private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			if (source is Behaviour) {
				((Behaviour)copy).enabled = ((Behaviour)source).enabled;
			}
			for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || !(engine || serialized)) {
						continue;
					}
					object value = f.GetValue(source);
					Type type = f.FieldType;
					if (value is Array) {
						Array array = (Array)((Array)value).Clone();
						for (int i = 0; i < array.Length; i++) {
							array.SetValue(Remap(array.GetValue(i), map), i);
						}
						f.SetValue(copy, array);
					}
					else if (engine || type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type)) {
						f.SetValue(copy, Remap(value, map));
					}
				}
			}
		}

		private static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object && map.TryGetValue((Object)value, out mapped)) {
				return mapped;
			}
			return value;
		}
	}
}
