// Stand-in for the Unity engine (not the engine): the vector, rotation and rectangle types and the
// Mathf calls that the scripts in src/ use, so that they build and run outside Unity.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}
		public static Vector3 right
		{
			get { return new Vector3(1f, 0f, 0f); }
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	/// <summary>
	/// A rotation; Euler angles are in degrees and apply about z, then x, then y, as in the engine.
	/// </summary>
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;
		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}
		public static Quaternion Euler(float x, float y, float z)
		{
			float h = (float)System.Math.PI / 360f;
			Quaternion qx = new Quaternion((float)System.Math.Sin(x * h), 0f, 0f, (float)System.Math.Cos(x * h));
			Quaternion qy = new Quaternion(0f, (float)System.Math.Sin(y * h), 0f, (float)System.Math.Cos(y * h));
			Quaternion qz = new Quaternion(0f, 0f, (float)System.Math.Sin(z * h), (float)System.Math.Cos(z * h));
			return qy * qx * qz;
		}
		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}
		public Vector3 eulerAngles
		{
			get
			{
				return new Vector3(Degrees(System.Math.Asin(System.Math.Clamp(2f * (w * x - y * z), -1f, 1f))), Degrees(System.Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y))), Degrees(System.Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z))));
			}
		}
		private static float Degrees(double radians)
		{
			// Each angle is rounded to four decimal places here, while Unity returns unrounded
			// values; a negative angle is moved into the range 0 to 360, as in the engine.
			float d = (float)System.Math.Round(radians * 180.0 / System.Math.PI, 4);
			return d < 0f ? d + 360f : d;
		}
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	/// <summary>
	/// Only these two calls exist here, and Max takes only ints; the engine's Mathf has many more
	/// members and overloads.
	/// </summary>
	public static class Mathf
	{
		public static float Sin(float f)
		{
			return (float)System.Math.Sin(f);
		}
		public static int Max(int a, int b)
		{
			return a > b ? a : b;
		}
	}
}
