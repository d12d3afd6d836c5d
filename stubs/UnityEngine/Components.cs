// Stand-in for the engine's built-in components (UnityEngine). Host moves bodies and agents and
// reports collider overlaps; animation and sound have no device here, so they do nothing.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public void Play (string animation) { }
	}

	public class AudioSource : Behaviour
	{
		public void Play () { }
		public void Stop () { }
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
	}

	// A sphere trigger around its object.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit { }

	// Walks straight to its destination once one is set.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal bool going;
		Vector3 target;

		public Vector3 destination { get { return target; } set { target = value; going = true; } }
	}
}
