// Stand-in for the Unity engine (see Engine.cs): vectors, rotations and rectangles. System.Numerics does the math.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>Moves at most maxDistanceDelta toward target, landing exactly on it once within reach.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			N.Vector3 toTarget = (target - current).Numeric;
			float distance = toTarget.Length();
			if (distance == 0 || distance <= maxDistanceDelta)
				return target;
			return From(current.Numeric + toTarget / distance * maxDistanceDelta);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.Numeric - b.Numeric);

		/// <summary>Unity's near-equality: closer than 1e-5.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).Numeric.LengthSquared() < 9.99999944E-11f;

		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object other) => other is Vector3 v && x == v.x && y == v.y && z == v.z;

		public override int GetHashCode() => Numeric.GetHashCode();

		public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");

		internal N.Vector3 Numeric => new N.Vector3(x, y, z);

		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>The rotation that turns the z axis to forward, keeping the y axis up; identity for a zero vector.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.Numeric.LengthSquared() == 0)
				return identity;
			N.Vector3 f = N.Vector3.Normalize(forward.Numeric);
			N.Vector3 right = N.Vector3.Cross(N.Vector3.UnitY, f);
			right = right.LengthSquared() < 1e-12f ? N.Vector3.UnitX : N.Vector3.Normalize(right);
			N.Vector3 up = N.Vector3.Cross(f, right);
			N.Matrix4x4 m = new N.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return From(N.Quaternion.CreateFromRotationMatrix(m));
		}

		/// <summary>Spherical interpolation from a to b, with t clamped to 0..1.</summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			From(N.Quaternion.Slerp(a.Numeric, b.Numeric, Math.Clamp(t, 0, 1)));

		internal N.Quaternion Numeric => new N.Quaternion(x, y, z, w);

		static Quaternion From(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
	}
}
