// Stand-in for the Unity engine: scene objects, their components, lookups and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _active = true;
		internal bool _keep;
		internal bool _asset;
		private Transform _transform;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			Host._objects.Add(this);
			_transform = AddComponent<Transform>();
		}

		public Transform transform { get { return _transform; } }
		public bool activeSelf { get { return _active; } }

		internal bool activeInHierarchy {
			get { return _active && !_destroyed && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			_active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c._gameObject = this;
			_components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in _components) {
				if (type.IsInstanceOfType(c)) {
					return c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			foreach (Transform child in _transform.children) {
				if (found == null && child.gameObject.activeInHierarchy) {
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public static GameObject Find(string name)
		{
			return Host._objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Host._objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		internal static List<T> ActiveComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Host._objects.ToArray()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go._components) {
						if (c is T) {
							found.Add((T)c);
						}
					}
				}
			}
			return found;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		// Calls the method of that name, whatever its access, on every script of the object.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in _components.ToArray()) {
				if (c is MonoBehaviour) {
					Host.Call(c, methodName, value);
				}
			}
		}
	}
}
