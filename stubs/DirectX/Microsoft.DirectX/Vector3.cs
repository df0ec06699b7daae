// Stand-in for Managed DirectX's Microsoft.DirectX.Vector3 (no DirectX on Linux): the members the
// slide show transitions call, with the math they rely on.
using System;

namespace Microsoft.DirectX
{
	public struct Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public float Length()
		{
			return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
		}

		public static float Dot(Vector3 left, Vector3 right)
		{
			return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
		}

		/// <summary>
		/// Transforms this point (w = 1) by the matrix and projects the result back to w = 1.
		/// </summary>
		public void TransformCoordinate(Matrix m)
		{
			float x = X * m.M11 + Y * m.M21 + Z * m.M31 + m.M41;
			float y = X * m.M12 + Y * m.M22 + Z * m.M32 + m.M42;
			float z = X * m.M13 + Y * m.M23 + Z * m.M33 + m.M43;
			float w = X * m.M14 + Y * m.M24 + Z * m.M34 + m.M44;
			X = x / w;
			Y = y / w;
			Z = z / w;
		}

		internal static Vector3 Subtract(Vector3 left, Vector3 right)
		{
			return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
		}

		internal static Vector3 Cross(Vector3 left, Vector3 right)
		{
			return new Vector3(left.Y * right.Z - left.Z * right.Y,
				left.Z * right.X - left.X * right.Z,
				left.X * right.Y - left.Y * right.X);
		}

		internal static Vector3 Normalize(Vector3 v)
		{
			float len = v.Length();
			return new Vector3(v.X / len, v.Y / len, v.Z / len);
		}
	}
}
