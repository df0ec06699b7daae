// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.CustomVertex (no DirectX on Linux): the
// two vertex layouts the slide show transitions fill.
namespace Microsoft.DirectX.Direct3D
{
	public static class CustomVertex
	{
		public struct PositionColored
		{
			public float X;
			public float Y;
			public float Z;
			public int Color;

			public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse;

			public Vector3 Position
			{
				get { return new Vector3(X, Y, Z); }
				set
				{
					X = value.X;
					Y = value.Y;
					Z = value.Z;
				}
			}
		}

		public struct PositionColoredTextured
		{
			public float X;
			public float Y;
			public float Z;
			public int Color;
			public float Tu;
			public float Tv;

			public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse | VertexFormats.Texture1;
		}
	}
}
