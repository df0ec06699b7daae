// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.VertexBuffer (no DirectX on Linux): an
// array of vertices of the given type kept in memory for the software device.
using System;

namespace Microsoft.DirectX.Direct3D
{
	public class VertexBuffer : IDisposable
	{
		internal Array Vertices;

		public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
		{
			Vertices = Array.CreateInstance(typeVertexType, numVerts);
		}

		public void SetData(object data, int lockAtOffset, LockFlags flags)
		{
			Array source = (Array)data;
			Array.Copy(source, 0, Vertices, lockAtOffset, source.Length);
		}

		/// <summary>
		/// Returns the stored vertices themselves, so changes made to the array stay in the buffer.
		/// </summary>
		public Array Lock(int offsetToLock, LockFlags flags)
		{
			return Vertices;
		}

		public void Unlock()
		{
		}

		public void Dispose()
		{
			Vertices = null;
		}
	}
}
