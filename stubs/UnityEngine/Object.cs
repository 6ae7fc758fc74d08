/*
 * Stand-in for the engine (UnityEngine), not the engine itself: objects, game objects and their
 * components, with the life cycle the engine drives (Awake, OnEnable, OnDisable, Start) and
 * SendMessage. Engine.cs runs the frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;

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
		/// Destroy acts at once and calls no OnDisable or OnDestroy, unlike Unity, which destroys
		/// after the current frame's updates and sends those callbacks; a Transform is skipped here
		/// without a word, where Unity logs an error.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) {
				go.DestroyTree();
			} else if (obj is Component c && c.gameObject != null && !(c is Transform)) {
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component c ? c.gameObject : obj as GameObject;
			if (go != null) {
				go.keepOnLoad = true;
			}
		}

		/// <summary>
		/// Only a GameObject can be copied here, since a component original throws on the cast, and
		/// the rotation argument is ignored, unlike Unity, which clones a component's whole object
		/// and returns the component, and which applies the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.Refresh();
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) {
				return;
			}
			active = value;
			Refresh();
		}

		// Calls Awake, OnEnable and OnDisable on this object and its children wherever their
		// active state has changed since the last call.
		internal void Refresh()
		{
			foreach (Component c in components.ToArray()) {
				(c as Behaviour)?.Refresh();
			}
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.Refresh();
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(new T());
		}

		internal Component AddComponent(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			c.OnAdded();
			(c as Behaviour)?.Refresh();
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => {
				for (Type t = c.GetType(); t != null; t = t.BaseType) {
					if (t.Name == type) {
						return true;
					}
				}
				return false;
			});
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray()) {
				received |= mb.Call(methodName, value);
			}
			if (!received) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		internal void DestroyTree()
		{
			for (int i = transform.childCount - 1; i >= 0; i--) {
				transform.GetChild(i).gameObject.DestroyTree();
			}
			transform.parentTransform?.children.Remove(transform);
			transform.parentTransform = null;
			destroyed = true;
			Engine.objects.Remove(this);
		}

		// Copies this object, its components (field values) and its children under parent.
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : ""));
			copy.active = active;
			copy.tag = tag;
			copy.keepOnLoad = false;
			copy.transform.parentTransform = parent;
			parent?.children.Add(copy.transform);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components) {
				if (!(c is Transform)) {
					copy.components.Add(c.CloneTo(copy));
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		internal virtual void OnAdded()
		{
		}

		internal virtual Component CloneTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		bool awoken;
		internal bool live;

		public bool enabled
		{
			get { return isEnabled; }
			set {
				isEnabled = value;
				Refresh();
			}
		}

		internal void Refresh()
		{
			if (destroyed || gameObject == null) {
				return;
			}
			if (gameObject.activeInHierarchy && !awoken) {
				awoken = true;
				OnFirstActive();
			}
			bool shouldLive = isEnabled && gameObject.activeInHierarchy;
			if (shouldLive != live) {
				live = shouldLive;
				OnLiveChanged(shouldLive);
			}
		}

		internal virtual void OnFirstActive()
		{
		}

		internal virtual void OnLiveChanged(bool nowLive)
		{
		}

		internal override Component CloneTo(GameObject owner)
		{
			Behaviour b = (Behaviour)base.CloneTo(owner);
			b.awoken = false;
			b.live = false;
			return b;
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
