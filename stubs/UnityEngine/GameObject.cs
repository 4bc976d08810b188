// Stand-in for the Unity engine: GameObject, Component, Behaviour and MonoBehaviour, written from how the game's
// scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool isPrefab;      // an asset: not in the scene, no life cycle
		internal bool keepOnLoad;    // DontDestroyOnLoad (set on a root)
		internal readonly int order; // creation order
		Transform mTransform;
		string mTag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			order = Engine.NextOrder();
			Engine.objects.Add(this);
			mTransform = (Transform)AddComponentInternal(typeof(Transform));
		}

		public Transform transform { get { return mTransform; } }

		public string tag
		{
			get { return mTag; }
			set { mTag = value; }
		}

		// Its own flag (Unity 3); the life cycle also needs every parent active.
		public bool active
		{
			get { return activeSelf; }
			set
			{
				if (activeSelf == value) return;
				activeSelf = value;
				Engine.ActivationChanged(this);
			}
		}

		internal bool activeInHierarchy
		{
			get
			{
				for (Transform t = mTransform; t != null; t = t.parent)
				{
					if (!t.gameObject.activeSelf) return false;
				}
				return true;
			}
		}

		// In the scene (not an asset), not destroyed, and active with all its parents.
		internal bool live { get { return !destroyed && !isPrefab && activeInHierarchy; } }

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in mTransform.SelfAndDescendants()) t.gameObject.activeSelf = state;
			Engine.ActivationChanged(this);
		}

		// ---- components ----

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Engine.LogError("AddComponent asking for invalid type " + componentType);
				return null;
			}
			return AddComponentInternal(componentType);
		}

		// Finds the class by name in every loaded assembly.
		public Component AddComponent(string className)
		{
			Type t = Engine.FindType(className, typeof(Component));
			if (t == null)
			{
				Engine.LogError("AddComponent: no script or engine class named '" + className + "'.");
				return null;
			}
			return AddComponent(t);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponentInternal(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		// The class or any of its base classes may have that name: "Puppet" finds a PoPuppet.
		public Component GetComponent(string type)
		{
			foreach (Component c in components)
			{
				if (c.destroyed) continue;
				for (Type t = c.GetType(); t != null; t = t.BaseType)
				{
					if (t.Name == type) return c;
				}
			}
			return null;
		}

		// This object or its active children, depth first.
		public Component GetComponentInChildren(Type type)
		{
			foreach (Transform t in mTransform.SelfAndDescendants())
			{
				if (!t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			foreach (Transform t in mTransform.SelfAndDescendants())
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (Component c in t.gameObject.components)
				{
					if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			return found.ToArray();
		}

		// ---- messages ----

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			if (destroyed || !activeInHierarchy) return;
			Engine.SendToScripts(this, methodName, value);
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null); }

		public void BroadcastMessage(string methodName, object parameter)
		{
			if (destroyed || !activeInHierarchy) return;
			foreach (Transform t in mTransform.SelfAndDescendants())
			{
				if (t.gameObject.activeInHierarchy) Engine.SendToScripts(t.gameObject, methodName, parameter);
			}
		}

		// ---- finding ----

		// An active object of the scene with that name.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.live && go.name == name) return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (GameObject go in Engine.objects)
			{
				if (go.live && go.tag == tag) found.Add(go);
			}
			return found.ToArray();
		}

		// ---- shortcuts ----

		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public Light light { get { return (Light)GetComponent(typeof(Light)); } }
	}

	public class Component : Object
	{
		GameObject mGameObject;
		internal int order;              // creation order
		internal bool awoken;            // Awake has run
		internal bool enableNotified;    // OnEnable has run since it was last enabled
		internal bool started;           // Start has run

		internal void Attach(GameObject go)
		{
			mGameObject = go;
			order = Engine.NextOrder();
		}

		// Engine components copy their own state when cloned (script fields are copied by reflection).
		internal virtual void CopyEngineState(Component source) { }

		// Engine components that move on once a frame (animation, audio, particles): game and real frame time.
		internal virtual void EngineUpdate(float deltaTime, float realDeltaTime) { }

		public GameObject gameObject { get { return mGameObject; } }
		public Transform transform { get { return mGameObject.transform; } }

		public override string name
		{
			get { return mGameObject.name; }
			set { mGameObject.name = value; }
		}

		public string tag
		{
			get { return mGameObject.tag; }
			set { mGameObject.tag = value; }
		}

		public Component GetComponent(Type type) { return mGameObject.GetComponent(type); }
		public Component GetComponent(string type) { return mGameObject.GetComponent(type); }
		public Component GetComponentInChildren(Type type) { return mGameObject.GetComponentInChildren(type); }
		public Component[] GetComponentsInChildren(Type type) { return mGameObject.GetComponentsInChildren(type); }

		public void SendMessage(string methodName) { mGameObject.SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value) { mGameObject.SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName) { mGameObject.BroadcastMessage(methodName, null); }
		public void BroadcastMessage(string methodName, object parameter) { mGameObject.BroadcastMessage(methodName, parameter); }

		public AudioSource audio { get { return mGameObject.audio; } }
		public Animation animation { get { return mGameObject.animation; } }
		public Renderer renderer { get { return mGameObject.renderer; } }
		public Collider collider { get { return mGameObject.collider; } }
		public Rigidbody rigidbody { get { return mGameObject.rigidbody; } }
		public Camera camera { get { return mGameObject.camera; } }
		public GUITexture guiTexture { get { return mGameObject.guiTexture; } }
		public GUIText guiText { get { return mGameObject.guiText; } }
		public Light light { get { return mGameObject.light; } }
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;

		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				if (mEnabled == value) return;
				mEnabled = value;
				if (value) Engine.BehaviourEnabled(this);
				else enableNotified = false;
			}
		}

		internal override void CopyEngineState(Component source)
		{
			mEnabled = ((Behaviour)source).mEnabled;
		}

		// Engine behaviours that do something when they start (Animation.playAutomatically).
		internal virtual void EngineStart() { }
	}

	public class MonoBehaviour : Behaviour
	{
		// Calls the method after the delay in game (scaled) time.
		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, time);
		}
	}
}
