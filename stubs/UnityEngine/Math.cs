// Stand-in for the Unity engine (not Unity): vectors, rotations and the small math types, with
// Unity's conventions (left-handed, degrees, Euler angles applied Z, then X, then Y).
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public enum Space { World, Self }

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>
		/// Prints up to two decimals and drops trailing zeros, so (1, 0.5, 0) prints as "(1, 0.5,
		/// 0)". Unity instead pads each number to fixed decimals.
		/// </summary>
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		const float Rad = MathF.PI / 180;
		public float x, y, z, w;

		Quaternion(N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		N.Quaternion numerics { get { return new N.Quaternion(x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));
		}

		/// <summary>
		/// Declared internal in this stub; Unity's AngleAxis is public.
		/// </summary>
		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(new N.Vector3(axis.x, axis.y, axis.z)), angle * Rad));
		}

		/// <summary>The angle in degrees between two rotations.</summary>
		public static float Angle(Quaternion a, Quaternion b)
		{
			var dot = Math.Min(Math.Abs(N.Quaternion.Dot(a.numerics, b.numerics)), 1f);
			return 2 * MathF.Acos(dot) / Rad;
		}

		/// <summary>Read back in 0..360 each.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				var m = N.Matrix4x4.CreateFromQuaternion(N.Quaternion.Normalize(numerics));
				// Rows of Numerics' matrix are the rotated axes, so M32 is the y of the rotated z.
				var ex = MathF.Asin(Math.Clamp(-m.M32, -1f, 1f));
				var ey = MathF.Atan2(m.M31, m.M33);
				var ez = MathF.Atan2(m.M12, m.M22);
				if (MathF.Abs(m.M32) > 0.9999f)
				{
					ey = MathF.Atan2(-m.M13, m.M11);
					ez = 0;
				}
				return new Vector3(Wrap(ex / Rad), Wrap(ey / Rad), Wrap(ez / Rad));
			}
			set { this = Euler(value.x, value.y, value.z); }
		}

		static float Wrap(float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.numerics * b.numerics); }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.numerics);
			return new Vector3(r.X, r.Y, r.Z);
		}
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;

		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Cos(float f) { return MathF.Cos(f); }
		public static float Atan2(float y, float x) { return MathF.Atan2(y, x); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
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

		internal bool Contains(float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}

		/// <summary>
		/// Prints four bare numbers, while Unity labels them as x:, y:, width: and height:.
		/// </summary>
		public override string ToString() { return string.Format("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
	}
}
