// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour), written from the calls that src/ makes. It is not Unity: no renderer, no editor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the object tree: each GameObject holds its components and a Transform, the engine
	/// lists every live object, and destroyed objects compare equal to null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// Only a GameObject can be copied here; Unity also accepts a component, copies its object
		/// and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return ((GameObject)original).Clone(null); }
		public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.root.gameObject.keep = true;
		}
		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;
		/// <summary>
		/// Any tag string is accepted here, whereas Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable is sent here, unlike Unity.
			active = value;
			if (activeInHierarchy && !Engine.building) Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (!Engine.building && c is MonoBehaviour && activeInHierarchy) Engine.Awaken(this);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool found = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
					found |= Engine.Call(b, methodName, value);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// A path such as "Pages/3" names an object by its last parents; a leading '/' starts at a root.
		public static GameObject Find(string path)
		{
			GameObject go = Engine.FindAny(path);
			return go != null && go.activeInHierarchy ? go : null;
		}
		public static GameObject FindWithTag(string tag) { return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		internal GameObject Clone(Transform parent)
		{
			GameObject go = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			go.transform.parent = parent;
			go.transform.localPosition = transform.localPosition;
			go.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
				go.components.Add(c.CloneFor(go));
			foreach (Transform child in transform.children)
				child.gameObject.Clone(go.transform);
			if (parent == null && go.activeInHierarchy && !Engine.building) Engine.Awaken(go);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> list = new List<T>();
			Collect(transform, list);
			return list.ToArray();
		}
		static void Collect<T>(Transform t, List<T> list) where T : Component
		{
			if (!t.gameObject.activeInHierarchy) return;
			list.AddRange(t.gameObject.components.OfType<T>());
			foreach (Transform c in t.children) Collect(c, list);
		}

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }

		internal virtual Component CloneFor(GameObject go)
		{
			// The copy is shallow: its fields still point to the original's objects, while Unity's
			// Instantiate remaps references inside the copied hierarchy.
			Component c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 world = position;
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}
		public Transform root { get { return mParent == null ? this : mParent.root; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
				if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
			return t;
		}

		internal Vector3 lossyScale { get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.position + Vector3.Scale(mParent.lossyScale, localPosition); }
			set
			{
				if (mParent == null) { localPosition = value; return; }
				Vector3 s = mParent.lossyScale, d = value - mParent.position;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		internal string path { get { return mParent == null ? name : mParent.path + "/" + name; } }
	}

	/// <summary>
	/// Behaviour has no enabled flag here, unlike Unity, so a script is switched off only with its
	/// object.
	/// </summary>
	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(string methodName) { Engine.StartRoutine(this, methodName, null); }
		public void StartCoroutine(string methodName, object value) { Engine.StartRoutine(this, methodName, value); }
		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine r in Engine.routines)
				if (r.owner == this && r.name == methodName) r.stopped = true;
		}

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, name = methodName, at = Engine.time + time, rate = repeatRate });
		}
		public void CancelInvoke() { CancelInvoke(null); }
		public void CancelInvoke(string methodName)
		{
			foreach (Engine.Pending p in Engine.invokes)
				if (p.owner == this && (methodName == null || p.name == methodName)) p.cancelled = true;
		}

		internal override Component CloneFor(GameObject go)
		{
			MonoBehaviour b = (MonoBehaviour)base.CloneFor(go);
			b.awake = b.started = false;
			return b;
		}
	}
}
