// Stand-in for the engine's object model (UnityEngine): objects, components and scripts, with
// only the members the game calls. The scene they live in is Host.objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Clones a GameObject and its components into the scene.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.active = original.active;
			foreach (Component component in original.components)
				copy.components.Add (component.CopyTo (copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes the object from the scene at once, while Unity waits until after the current
		/// Update loop; Unity also accepts a component here, but this cast throws
		/// InvalidCastException for anything but a GameObject.
		/// </summary>
		public static void Destroy (Object target)
		{
			GameObject gone = (GameObject) target;
			Host.objects.Remove (gone);
			gone.active = false;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal List<Component> components = new List<Component> ();

		// A new object joins the loaded scene, as in the engine.
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active; } }
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () where T : Component
		{
			return (T) components.Find (c => c is T);
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.FindAll (c => c is T).ConvertAll (c => (T) c).ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Host.objects.Find (o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyTo (GameObject owner)
		{
			Component copy = (Component) MemberwiseClone ();
			copy.gameObject = owner;
			if (copy is MonoBehaviour script)
				script.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// The engine calls a script's Start, Update and OnTriggerEnter by name, private or public.
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Runs { get { return enabled && gameObject.active; } }

		internal void Call (string message, params object[] args)
		{
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				if (method != null)
					method.Invoke (this, args);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Objects have no parents here, so local and world positions are the same.
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 forward { get { return rotation * new Vector3 (0, 0, 1); } }

		public void Rotate (float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler (x, y, z);
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}
