// Stand-in for the engine's math and colour types (UnityEngine), members the game calls only.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float left = Distance (current, target);
			// In this stub, a zero distance with a negative maxDistanceDelta divides zero by zero
			// and gives NaN, whereas Unity returns target whenever the distance is zero.
			if (left <= maxDistanceDelta)
				return target;
			return current + (target - current) * (maxDistanceDelta / left);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Degrees about z, then x, then y, as the engine applies Euler angles.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Turn (new Vector3 (0, 1, 0), y) * Turn (new Vector3 (1, 0, 0), x) * Turn (new Vector3 (0, 0, 1), z);
		}

		static Quaternion Turn (Vector3 axis, float degrees)
		{
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float) Math.Sin (half);
			return new Quaternion (v.x, v.y, v.z, (float) Math.Cos (half));
		}

		// Faces along forward with no roll; a positive pitch looks down.
		public static Quaternion LookRotation (Vector3 forward)
		{
			double yaw = Math.Atan2 (forward.x, forward.z);
			double pitch = -Math.Atan2 (forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z));
			return Euler ((float) (pitch * 180 / Math.PI), (float) (yaw * 180 / Math.PI), 0);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c)
		{
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Random
	{
		static System.Random source = new System.Random ();

		// The upper bound is excluded, as in the engine's int overload.
		public static int Range (int min, int max)
		{
			// System.Random.Next throws ArgumentOutOfRangeException when min exceeds max, whereas
			// Unity's Random.Range does not throw.
			return source.Next (min, max);
		}

		public static Vector3 insideUnitSphere {
			get {
				Vector3 point;
				do
					point = new Vector3 (Unit (), Unit (), Unit ());
				while (point.magnitude > 1);
				return point;
			}
		}

		static float Unit ()
		{
			return (float) source.NextDouble () * 2 - 1;
		}
	}
}
