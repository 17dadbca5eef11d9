// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour. Objects
// live in the scene the Engine stand-in runs; a destroyed object equals null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string object_name;
		internal bool destroyed;

		public virtual string name { get => object_name; set => object_name = value; }

		static bool IsNull (Object o) => ReferenceEquals (o, null) || o.destroyed;

		public static bool operator == (Object a, Object b) => IsNull (a) || IsNull (b) ? IsNull (a) && IsNull (b) : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public static implicit operator bool (Object o) => !IsNull (o);
		public override bool Equals (object other) => other is Object o ? this == o : other == null && IsNull (this);
		public override int GetHashCode () => base.GetHashCode ();

		/// <summary>Clones a GameObject with its children into the scene.</summary>
		public static T Instantiate<T> (T original) where T : GameObject => (T)Engine.Clone (original);

		/// <summary>
		/// Only a GameObject passed here is removed at the end of the frame; a queued component
		/// stays in place, unlike Unity, which destroys components too.
		/// </summary>
		public static void Destroy (Object obj) => Engine.Destroy (obj);

		/// <summary>
		/// This stub marks the root of a child's hierarchy as kept, whereas Unity keeps only root
		/// objects and warns when given a child.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) =>
			(target as GameObject ?? ((Component)target).gameObject).transform.root.gameObject.kept = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active_self = true, kept;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.Register (this);
		}

		/// <summary>A copy made by Instantiate: no Transform yet, not yet in the scene.</summary>
		internal GameObject (string name, Transform unset) { this.name = name; }

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active_self;
		public bool activeInHierarchy => active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag changes in this stub, whereas Unity also calls OnEnable or OnDisable on
		/// the object's scripts.
		/// </summary>
		public void SetActive (bool value) => active_self = value;

		/// <summary>Adds a component; a RectTransform replaces the object's Transform, as in Unity.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { game_object = this };
			if (component is Transform t && components.Count > 0) {
				t.CopyFrom ((Transform)components[0]);
				components[0] = t;
			} else
				components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var component in components.ToArray ()) {
				var method = Engine.Method (component.GetType (), methodName);
				if (method != null && method.GetParameters ().Length == 0) {
					received = true;
					var result = method.Invoke (component, null);
					if (result is IEnumerator routine && component is MonoBehaviour behaviour)
						behaviour.StartCoroutine (routine);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The active object of that name in the scene, or null; "Parent/Child" names a path.</summary>
		public static GameObject Find (string name)
		{
			var path = name.Trim ('/').Split ('/');
			return Engine.Objects.FirstOrDefault (o => o.activeInHierarchy && Matches (o.transform, path, path.Length - 1));
		}

		static bool Matches (Transform t, string[] path, int i) =>
			t != null && t.name == path[i] && (i == 0 || Matches (t.parent, path, i - 1));
	}

	public class Component : Object
	{
		internal GameObject game_object;

		public GameObject gameObject => game_object;
		public Transform transform => game_object.transform;
		public string tag { get => game_object.tag; set => game_object.tag = value; }
		public override string name { get => game_object.name; set => game_object.name = value; }

		public T GetComponent<T> () => game_object.GetComponent<T> ();

		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
			game_object.SendMessage (methodName, options);

		internal virtual Component CloneFor (GameObject owner)
		{
			var copy = (Component)MemberwiseClone ();
			copy.game_object = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) => Console.WriteLine (message);

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);

		public Coroutine StartCoroutine (string methodName) =>
			StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null));

		internal override Component CloneFor (GameObject owner)
		{
			var copy = (MonoBehaviour)base.CloneFor (owner);
			copy.started = false;
			return copy;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resume_at;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
