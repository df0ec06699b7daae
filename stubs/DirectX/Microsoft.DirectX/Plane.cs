// Stand-in for Managed DirectX's Microsoft.DirectX.Plane (no DirectX on Linux): a plane
// A*x + B*y + C*z + D = 0, as the slide show transitions build it for clip planes.
namespace Microsoft.DirectX
{
	public struct Plane
	{
		public float A;
		public float B;
		public float C;
		public float D;

		/// <summary>
		/// The plane through three points; its normal is (p2 - p1) x (p3 - p1), normalized, so
		/// points on that side give a positive distance.
		/// </summary>
		public static Plane FromPoints(Vector3 point1, Vector3 point2, Vector3 point3)
		{
			Vector3 n = Vector3.Normalize(Vector3.Cross(Vector3.Subtract(point2, point1), Vector3.Subtract(point3, point1)));
			Plane p;
			p.A = n.X;
			p.B = n.Y;
			p.C = n.Z;
			p.D = -Vector3.Dot(n, point1);
			return p;
		}

		internal float Distance(float x, float y, float z)
		{
			return A * x + B * y + C * z + D;
		}
	}
}
