/*
 * Holds one tile set per image. InitTransition cuts both scaled surfaces into tiles centred on the
 * origin, and Dispose or a failed split releases them through ClearVertexBuffers.
 */
namespace Normero.PhotoFinale.Slideshow.Transitions
{
	using Microsoft.DirectX.Direct3D;
	using System.Drawing;	
	using Microsoft.DirectX;

	public abstract class SimpleDXTransition : BaseDXTransition
	{
		protected VertexBuffer[] m_arrVbFirst;
		protected VertexBuffer[] m_arrVbSecond;
		protected Texture[] m_arrTexFirst;
		protected Texture[] m_arrTexSecond;

		protected SimpleDXTransition()
		{
		}

		public override void Dispose()
		{
			this.ClearVertexBuffers();
		}

		#region BaseDXTransition Member
		protected override bool InitTransition(Rectangle rcBound, 
			Surface surf1, Surface surf2)
		{
			try
			{
				SplitSurfaceToTextures(
					surf1, 
					m_rcFirst, 
					Point.Empty, 
					ref m_arrTexFirst,
					ref m_arrVbFirst);

				SplitSurfaceToTextures(
					surf2, 
					m_rcSecond, 
					Point.Empty, 
					ref m_arrTexSecond,
					ref m_arrVbSecond);
			}
			catch
			{
				// Frees whatever was built before the failure; arrays not yet assigned are null
				// and skipped.
				ClearVertexBuffers();
				return false;
			}
			return true;

		}

		// clear vertex/texture buffers
		protected virtual	 void ClearVertexBuffers()
		{
			// Because ClearVertexBuffers is virtual, overriding it changes what both Dispose and a
			// failed InitTransition release.
			ClearTextureBufferData(this.m_arrTexFirst, this.m_arrVbFirst);
			ClearTextureBufferData(this.m_arrTexSecond, this.m_arrVbSecond);
		}

		#endregion
	}

}
