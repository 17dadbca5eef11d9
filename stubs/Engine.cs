// Stand-in for the Unity engine's player loop, scene loading and physics. The host (example/ or a
// test) registers scenes, builds their objects in code and runs frames in fixed steps: Start once
// before a component's first physics step and Update, a box overlap test for triggers and
// collisions, Update every frame, coroutines after Update, and Destroy and scene loads at the end
// of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<Object> to_destroy = new List<Object> ();
		static readonly Dictionary<string, (int index, Action build)> scenes = new Dictionary<string, (int, Action)> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static string pending_scene;

		/// <summary>The length of one frame, in seconds of unscaled time.</summary>
		public static float Step = 0.02f;

		internal static IEnumerable<GameObject> Objects => objects;

		/// <summary>Registers the code that builds a scene, under its build index and name.</summary>
		public static void AddScene (int index, string name, Action build) => scenes[name] = (index, build);

		/// <summary>Empties the scene and stops every coroutine: a new start of the player.</summary>
		public static void Reset ()
		{
			foreach (var o in objects.ToArray ())
				DestroyTree (o);
			coroutines.Clear ();
			to_destroy.Clear ();
			touching.Clear ();
			pending_scene = null;
			Time.Reset ();
			Input.Clear ();
		}

		/// <summary>Loads a scene at once, as the player does for the first scene.</summary>
		public static void LoadScene (string name)
		{
			if (!scenes.TryGetValue (name, out var scene)) {
				Console.WriteLine ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (var o in objects.Where (o => o.transform.parent == null && !o.kept).ToArray ())
				DestroyTree (o);
			Application.loadedLevel = scene.index;
			Application.loadedLevelName = name;
			scene.build ();
		}

		internal static void RequestScene (string name) => pending_scene = name;

		/// <summary>Keeps an object and its children out of the scene, as a prefab asset.</summary>
		public static GameObject Prefab (GameObject prefab)
		{
			foreach (var o in Tree (prefab))
				objects.Remove (o);
			return prefab;
		}

		/// <summary>Runs frames for that many seconds of unscaled time.</summary>
		public static void Run (float seconds)
		{
			for (int frames = (int)Math.Round (seconds / Step); frames > 0; frames--)
				Frame ();
		}

		public static void Frame ()
		{
			Time.Advance (Step);
			foreach (var behaviour in Behaviours ().Where (b => !b.started).ToArray ()) {
				if (!Alive (behaviour))
					continue;
				behaviour.started = true;
				if (Method (behaviour.GetType (), "Start")?.Invoke (behaviour, null) is IEnumerator routine)
					StartCoroutine (behaviour, routine);
			}
			Physics ();
			foreach (var behaviour in Behaviours ().Where (b => b.started).ToArray ())
				if (Alive (behaviour))
					Method (behaviour.GetType (), "Update")?.Invoke (behaviour, null);
			foreach (var coroutine in coroutines.ToArray ()) {
				if (!Alive (coroutine.owner))
					coroutines.Remove (coroutine);
				else if (Time.now + 1e-4 >= coroutine.resume_at)
					Advance (coroutine);
			}
			foreach (var o in to_destroy.OfType<GameObject> ().ToArray ())
				DestroyTree (o);
			to_destroy.Clear ();
			if (pending_scene != null) {
				var name = pending_scene;
				pending_scene = null;
				LoadScene (name);
			}
			Input.Clear ();
		}

		static IEnumerable<MonoBehaviour> Behaviours () =>
			objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ().Where (b => b.enabled));

		static bool Alive (MonoBehaviour b) => !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (coroutine);
			Advance (coroutine);
			return coroutine;
		}

		static void Advance (Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext ())
				coroutines.Remove (coroutine);
			else
				coroutine.resume_at = Time.now + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		internal static MethodInfo Method (Type type, string name)
		{
			if (!methods.TryGetValue ((type, name), out var method)) {
				for (var t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name);
				methods[(type, name)] = method;
			}
			return method;
		}

		internal static void Register (GameObject o) => objects.Add (o);

		internal static void Destroy (Object o)
		{
			if (!ReferenceEquals (o, null))
				to_destroy.Add (o);
		}

		static IEnumerable<GameObject> Tree (GameObject o) =>
			new[] { o }.Concat (o.transform.children.ToArray ().SelectMany (c => Tree (c.gameObject)));

		static void DestroyTree (GameObject root)
		{
			root.transform.parent?.children.Remove (root.transform);
			foreach (var o in Tree (root)) {
				o.destroyed = true;
				o.components.ForEach (c => c.destroyed = true);
				objects.Remove (o);
			}
		}

		/// <summary>Instantiate: copies the hierarchy, its components and their field values; a
		/// reference into the original's own hierarchy points at the copy's part.</summary>
		internal static GameObject Clone (GameObject source)
		{
			var map = new Dictionary<Object, Object> ();
			var root = CloneTree (source, map);
			root.name = source.name + "(Clone)";
			foreach (var component in map.Values.OfType<Component> ())
				for (var t = component.GetType (); t != null && t.Assembly != typeof (Engine).Assembly; t = t.BaseType)
					foreach (var field in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						var value = field.GetValue (component);
						if (value is Object o && map.TryGetValue (o, out var copy))
							field.SetValue (component, copy);
						else if (value is Object[] array && array.Any (map.ContainsKey)) {
							var mapped = (Object[])array.Clone ();
							for (int i = 0; i < mapped.Length; i++)
								if (mapped[i] != null && map.TryGetValue (mapped[i], out var element))
									mapped[i] = element;
							field.SetValue (component, mapped);
						}
					}
			foreach (var o in Tree (root))
				Register (o);
			return root;
		}

		static GameObject CloneTree (GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (source.name, null) { tag = source.tag, active_self = source.active_self };
			map[source] = copy;
			var transform = (Transform)Activator.CreateInstance (source.transform.GetType ());
			transform.game_object = copy;
			transform.localPosition = source.transform.localPosition;
			transform.localRotation = source.transform.localRotation;
			transform.localScale = source.transform.localScale;
			copy.components.Add (transform);
			map[source.transform] = transform;
			foreach (var component in source.components.Skip (1)) {
				var clone = component.CloneFor (copy);
				copy.components.Add (clone);
				map[component] = clone;
			}
			foreach (var child in source.transform.children)
				transform.AddChild (CloneTree (child.gameObject, map).transform);
			return copy;
		}

		/// <summary>Axis-aligned boxes: a trigger pair gets OnTriggerEnter once when it starts to
		/// overlap, a solid pair OnCollisionStay every frame while it overlaps.</summary>
		static void Physics ()
		{
			foreach (var controller in objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<CharacterController> ()).Where (c => c != null))
				controller.transform.position = controller.transform.position + controller.velocity * Time.deltaTime;
			var colliders = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Collider> ()).ToArray ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !a.Overlaps (b))
						continue;
					if (a.isTrigger || b.isTrigger) {
						now.Add ((a, b));
						if (touching.Contains ((a, b)))
							continue;
						Deliver (a.gameObject, "OnTriggerEnter", b);
						Deliver (b.gameObject, "OnTriggerEnter", a);
					} else {
						Deliver (a.gameObject, "OnCollisionStay", new Collision (b));
						Deliver (b.gameObject, "OnCollisionStay", new Collision (a));
					}
				}
			touching.Clear ();
			touching.UnionWith (now);
		}

		static void Deliver (GameObject target, string name, object argument)
		{
			foreach (var behaviour in target.components.OfType<MonoBehaviour> ().ToArray ())
				Method (behaviour.GetType (), name)?.Invoke (behaviour, new[] { argument });
		}
	}
}
