// Stand-in for the Unity engine: vectors, rotations, colours and rectangles. Rotation maths is
// handed on to System.Numerics, whose yaw, pitch and roll turn in the same order as Unity's.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// This stub's Vector3 has only subtraction, unlike Unity's, which also adds, scales and
	/// compares vectors.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x:0.0}, {y:0.0}, {z:0.0})");
		}
	}

	public struct Quaternion
	{
		const float Degrees = 180 / MathF.PI;
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		static Quaternion From (Numerics.Quaternion q)
		{
			return new Quaternion (q.X, q.Y, q.Z, q.W);
		}

		/// <summary>
		/// Internal here, so scripts cannot call Quaternion.Euler as they can in Unity;
		/// Transform.eulerAngles is the only way in.
		/// </summary>
		internal static Quaternion Euler (Vector3 angles)
		{
			return From (Numerics.Quaternion.CreateFromYawPitchRoll (angles.y / Degrees, angles.x / Degrees, angles.z / Degrees));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return From (Numerics.Quaternion.Slerp (new Numerics.Quaternion (a.x, a.y, a.z, a.w), new Numerics.Quaternion (b.x, b.y, b.z, b.w), Math.Clamp (t, 0, 1)));
		}

		/// <summary>Turns +z towards forward, keeping y up.</summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			return From (Numerics.Quaternion.CreateFromYawPitchRoll (MathF.Atan2 (forward.x, forward.z), -MathF.Atan2 (forward.y, MathF.Sqrt (forward.x * forward.x + forward.z * forward.z)), 0));
		}

		/// <summary>Pitch, yaw and roll in degrees, 0 to 360.</summary>
		public Vector3 eulerAngles => new Vector3 (
			Angle (MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
			Angle (MathF.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
			Angle (MathF.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));

		static float Angle (float radians)
		{
			return (radians * Degrees % 360 + 360) % 360;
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

		public static Color Lerp (Color from, Color to, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
