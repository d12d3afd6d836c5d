// Stand-in for the engine's player loop (UnityEngine): the scene, and what the engine does each
// frame, driven by the host program that registers the scene builder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static Action<int> builder;
		public static bool quit;
		internal static int pending = -1;
		internal static KeyCode key, next;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// The key counts as pressed during the next frame.
		public static void Press (KeyCode pressed) { next = pressed; }

		// Replaces the scene with scene index, made by the builder.
		public static void Load (int index)
		{
			objects.Clear ();
			touching.Clear ();
			Application.loadedLevel = index;
			if (builder != null)
				builder (index);
		}

		public static void Frame ()
		{
			key = next;
			next = KeyCode.None;
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				scripts.AddRange (o.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour script in scripts)
				if (!script.started && script.Runs) {
					script.started = true;
					script.Call ("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script.started && script.Runs)
					script.Call ("Update");
			Move ();
			Touch ();
			key = KeyCode.None;
			if (pending >= 0) {
				int index = pending;
				pending = -1;
				Load (index);
			}
		}

		static void Move ()
		{
			foreach (GameObject o in objects.ToArray ()) {
				if (!o.active)
					continue;
				Rigidbody body = o.GetComponent<Rigidbody> ();
				NavMeshAgent agent = o.GetComponent<NavMeshAgent> ();
				if (body != null) {
					if (body.useGravity)
						body.velocity = body.velocity + new Vector3 (0, -9.81f, 0) * Time.deltaTime;
					o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
				}
				if (agent != null && agent.enabled && agent.going)
					o.transform.position = Vector3.MoveTowards (o.transform.position, agent.destination, agent.speed * Time.deltaTime);
			}
		}

		// Each pair of colliders that begins to overlap gets OnTriggerEnter on both sides.
		static void Touch ()
		{
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject o in objects) {
				Collider collider = o.GetComponent<Collider> ();
				if (o.active && collider != null)
					colliders.Add (collider);
			}
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					if (Vector3.Distance (a.transform.position, b.transform.position) > a.radius + b.radius)
						touching.Remove ((a, b));
					else if (touching.Add ((a, b)) && a.gameObject.active && b.gameObject.active) {
						Enter (a, b);
						Enter (b, a);
					}
				}
		}

		static void Enter (Collider self, Collider other)
		{
			foreach (MonoBehaviour script in self.gameObject.GetComponents<MonoBehaviour> ())
				if (script.Runs && other.gameObject.active)
					script.Call ("OnTriggerEnter", other);
		}
	}
}
