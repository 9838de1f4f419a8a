// Stand-in for the Unity engine: components, behaviours and the scripts' base class.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject _gameObject;
		internal bool _started;

		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject.transform; } }
		public override string name { get { return _gameObject.name; } set { _gameObject.name = value; } }
		public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component
		{
			return _gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return _gameObject.GetComponent(type);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return _gameObject.GetComponentInChildren<T>();
		}

		public void SendMessage(string methodName)
		{
			_gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			_gameObject.SendMessage(methodName, value);
		}

		public GUITexture guiTexture { get { return _gameObject.guiTexture; } }
		public GUIText guiText { get { return _gameObject.guiText; } }
		public Renderer renderer { get { return _gameObject.renderer; } }
		public Rigidbody rigidbody { get { return _gameObject.rigidbody; } }
		public Camera camera { get { return _gameObject.camera; } }
		public AudioSource audio { get { return _gameObject.audio; } }
		public ParticleSystem particleSystem { get { return _gameObject.particleSystem; } }

		// Called once by the loop before the object's first Update, beside the scripts' Start.
		internal virtual void EngineStart()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}
}
