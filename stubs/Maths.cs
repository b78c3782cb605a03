// Stand-in for the Unity engine: vectors, rotations, colours and random numbers, with real maths. Not Unity.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString() => $"({Mathf.Show(x)}, {Mathf.Show(y)})";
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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => MathF.Sqrt(sqrMagnitude);
		/// <summary>
		/// A zero vector gives NaN components here, whereas Unity's normalized gives the zero
		/// vector.
		/// </summary>
		internal Vector3 normalized => this * (1 / magnitude);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		internal static Vector3 Cross(Vector3 a, Vector3 b) =>
			new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

		public override string ToString() => $"({Mathf.Show(x)}, {Mathf.Show(y)}, {Mathf.Show(z)})";
	}

	/// <summary>A unit quaternion; Euler angles in degrees, applied z, then x, then y, as Unity does.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}

		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			float h = degrees * MathF.PI / 360, s = MathF.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(h));
		}

		public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

		public Vector3 eulerAngles
		{
			get
			{
				float m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y), m12 = 2 * (y * z - w * x);
				float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				float m20 = 2 * (x * z - w * y), m00 = 1 - 2 * (y * y + z * z);
				float ex = MathF.Asin(Math.Clamp(-m12, -1, 1)), ey, ez = 0;
				if (MathF.Abs(m12) < 0.9999f)
				{
					ey = MathF.Atan2(m02, m22);
					ez = MathF.Atan2(m10, m11);
				}
				else
				{
					ey = MathF.Atan2(-m20, m00);
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(float radians) => Mathf.Repeat(radians * 180 / MathF.PI, 360);

		public static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			if (forward.sqrMagnitude < 1e-12f)
				return identity;
			Vector3 fz = forward.normalized, fx = Vector3.Cross(up, fz).normalized, fy = Vector3.Cross(fz, fx);
			float t = fx.x + fy.y + fz.z, s;
			if (t > 0)
			{
				s = MathF.Sqrt(t + 1) * 2;
				return new Quaternion((fy.z - fz.y) / s, (fz.x - fx.z) / s, (fx.y - fy.x) / s, s / 4);
			}
			if (fx.x > fy.y && fx.x > fz.z)
			{
				s = MathF.Sqrt(1 + fx.x - fy.y - fz.z) * 2;
				return new Quaternion(s / 4, (fy.x + fx.y) / s, (fz.x + fx.z) / s, (fy.z - fz.y) / s);
			}
			if (fy.y > fz.z)
			{
				s = MathF.Sqrt(1 + fy.y - fx.x - fz.z) * 2;
				return new Quaternion((fy.x + fx.y) / s, s / 4, (fz.y + fy.z) / s, (fz.x - fx.z) / s);
			}
			s = MathF.Sqrt(1 + fz.z - fx.x - fy.y) * 2;
			return new Quaternion((fz.x + fx.z) / s, (fz.y + fy.z) / s, s / 4, (fx.y - fy.x) / s);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float wa = 1 - t, wb = t;
			if (dot < 0.9995f)
			{
				float angle = MathF.Acos(dot), sin = MathF.Sin(angle);
				wa = MathF.Sin(wa * angle) / sin;
				wb = MathF.Sin(wb * angle) / sin;
			}
			var q = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
			float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public override string ToString() => eulerAngles.ToString();
	}

	public static class Mathf
	{
		public static float Abs(float f) => MathF.Abs(f);
		internal static float Clamp01(float t) => Math.Clamp(t, 0, 1);
		/// <summary>For the printed lines: three decimals at most, and no negative zero.</summary>
		public static string Show(float f) => (MathF.Round(f, 3) + 0f).ToString("0.###");
		internal static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			return a + (delta > 180 ? delta - 360 : delta) * Clamp01(t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0);

		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		/// <summary>For the host: the same seed gives the same numbers.</summary>
		public static void InitState(int seed) => numbers = new System.Random(seed);

		/// <summary>
		/// The value is never exactly 1 here, since NextDouble stays below 1; Unity's Random.value
		/// can be 1.
		/// </summary>
		public static float value => (float)numbers.NextDouble();
		public static int Range(int min, int max) => numbers.Next(min, max);
	}
}
