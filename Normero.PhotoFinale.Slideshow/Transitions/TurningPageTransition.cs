/*
 * Draws a transition in which each image is cut into a left and a right half, shown as pages of a
 * book that opens, turns one page and closes again. InitTransition splits both surfaces into
 * per-half textures and vertex buffers and builds two background quads;
 * InternalRenderTransitionFrame sets the camera for one frame and rotates each half about the Y
 * axis by the frame's phase. Device, background colour, image rectangles and Ken Burns matrices
 * come from BaseDXTransition.
 */
namespace Normero.PhotoFinale.Slideshow.Transitions {
	using System;
	using System.Drawing;
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	using BaseTexture=Microsoft.DirectX.Direct3D.Texture;

	/// <summary>
	/// Transition that emulates two pages turning in a book
	/// </summary>
	public class TurningPageTransition:BaseDXTransition {
		/// <summary>
		/// Y rotation in radians of each half when the book is fully open; the turning page sweeps
		/// from this angle to pi minus it.
		/// </summary>
		const float BOOK_FIELD_ANGLE=0.87266463f;

		private float m_fAngle;
		/// <summary>
		/// First index is the half, 0 left and 1 right; the inner arrays hold what
		/// SplitSurfaceToTextures produced for that half.
		/// </summary>
		private VertexBuffer[][] m_arrVbFirstParts = new VertexBuffer[2][],
			m_arrVbSecondParts = new VertexBuffer[2][];
		private BaseTexture[][] m_arrTexFirstParts = new BaseTexture[2][],
			m_arrTexSecondParts = new BaseTexture[2][];

		/// <summary>
		/// One background quad per side, drawn under the pages while one turns.
		/// </summary>
		private VertexBuffer[] m_vbBack = new VertexBuffer[2];

		public TurningPageTransition() {
			m_trans = TransitionType.TurningPage;
			m_strTransitionName = "Turning Page of the Book";
		}

		public override void Dispose() {
			ClearVertexBuffers();
		}

		private void ClearVertexBuffers() {
			for(int nPart=0;nPart<2;nPart++) {
				ClearTextureBufferData(m_arrTexFirstParts[nPart],
					m_arrVbFirstParts[nPart]);
				ClearTextureBufferData(m_arrTexSecondParts[nPart],
					m_arrVbSecondParts[nPart]);
			}
		}

		/// <summary>
		/// Builds a two-triangle strip in the background colour spanning x from -rc.Width to 0 for
		/// half 0 or 0 to rc.Width for half 1; rc's position is not used. A 160-wide rc gives
		/// -160..0 and 0..160.
		/// </summary>
		private void InitVertexBufferBack(VertexBuffer vb,RectangleF rc,
			int nPart) { // nPart is 0 or 1

			CustomVertex.PositionColored[] arrBackVertexes
                = new CustomVertex.PositionColored[4];

            // upper left
			arrBackVertexes[0].X=rc.Width/2*(nPart-1)*2;
			arrBackVertexes[0].Y=-rc.Height/2;
			arrBackVertexes[0].Z=5;
			arrBackVertexes[0].Color=m_gColorBackground.ToArgb();

            // lower left
			arrBackVertexes[1].X=rc.Width/2*(nPart-1)*2;
			arrBackVertexes[1].Y=rc.Height/2;
			arrBackVertexes[1].Z=5;
			arrBackVertexes[1].Color=m_gColorBackground.ToArgb();

            // upper right
			arrBackVertexes[2].X=rc.Width/2*nPart*2;
			arrBackVertexes[2].Y=-rc.Height/2;
			arrBackVertexes[2].Z=5;
			arrBackVertexes[2].Color=m_gColorBackground.ToArgb();

            // lower right
			arrBackVertexes[3].X=rc.Width/2*nPart*2;
			arrBackVertexes[3].Y=rc.Height/2;
			arrBackVertexes[3].Z=5;
			arrBackVertexes[3].Color=m_gColorBackground.ToArgb();


			vb.SetData(arrBackVertexes, 0, LockFlags.None);
		}

		/// <summary>
		/// Integer division splits N frames into three phases: up to N/3 the first image opens, up
		/// to 2N/3 a page turns, then the second image closes flat. k runs 0 to N, stays N, then
		/// falls; with N=45, frame 10 gives 30, frames 16 to 30 give 45, frame 40 gives 15.
		/// </summary>
		protected override void InternalRenderTransitionFrame(Rectangle rcBound,
			int nFrame, int nFrameCount) {

			int nCurPageIndex=0;  // which page is now turning
			int nKenBurnsFrameNum=nFrame*3;

			// calc page index
			if(nFrame>nFrameCount/3) {
				if(nFrame>2*nFrameCount/3) {  // second page turning
					nKenBurnsFrameNum=3*(nFrameCount-nFrame);
					nCurPageIndex=2;
				} else {  // two pages in the air
					nKenBurnsFrameNum=nFrameCount;
					nCurPageIndex=1;
				}
			}

			float fDistance=0;

			m_fAngle=0;

			m_device.TextureState[0].ColorOperation=TextureOperation.SelectArg1;
			m_device.TextureState[0].ColorArgument1=TextureArgument.TextureColor;
			m_device.TextureState[0].ColorArgument2=TextureArgument.Diffuse;

            m_device.TextureState[0].AlphaOperation = TextureOperation.Disable;

			// Set up the view and projection transforms.
			m_device.Transform.Projection=Matrix.PerspectiveFovLH((float)Math.PI/2,
				(float)rcBound.Width/(float)rcBound.Height, 1.0f, 3000.0f);

			// The camera pulls back as the book opens: height 200 and N=45 give 100 at k=0 and 300
			// at k=45.
			fDistance=rcBound.Height/2+(float)nKenBurnsFrameNum/nFrameCount*rcBound.Height;

			m_fAngle=(float)(nKenBurnsFrameNum*Math.PI/4/nFrameCount);

			Matrix matRotX = Matrix.RotationX(m_fAngle);

			m_device.Transform.View=
				Matrix.LookAtLH(new Vector3(0,0,-fDistance), new Vector3(0, 0, 0),
				new Vector3(0, 1, 0))*m_mtxKenBurns*m_mtxPreZoom;

			// draw
			m_device.RenderState.Lighting=false;

			// first page before page turn
			if(nCurPageIndex==0) {
				// The halves rotate in opposite directions, each by up to BOOK_FIELD_ANGLE at k=N.
				m_device.Transform.World=
    				Matrix.RotationY(-nKenBurnsFrameNum*BOOK_FIELD_ANGLE/
					nFrameCount)*matRotX;
				DrawTexturesArray(m_arrTexFirstParts[0], m_arrVbFirstParts[0]);

                m_device.Transform.World =
                    Matrix.RotationY(nKenBurnsFrameNum * BOOK_FIELD_ANGLE /
                    nFrameCount) * matRotX;
				DrawTexturesArray(m_arrTexFirstParts[1], m_arrVbFirstParts[1]);
			} else if(nCurPageIndex==2) {  // second page after page turn
				m_device.Transform.World =
					Matrix.RotationY(-nKenBurnsFrameNum * BOOK_FIELD_ANGLE /
                    nFrameCount) * matRotX;
				DrawTexturesArray(m_arrTexSecondParts[0], m_arrVbSecondParts[0]);

                m_device.Transform.World =
                    Matrix.RotationY(nKenBurnsFrameNum * BOOK_FIELD_ANGLE /
                    nFrameCount) * matRotX;

				DrawTexturesArray(m_arrTexSecondParts[1], m_arrVbSecondParts[1]);
			} else {  // transition
				// Skipped only on frame 2N/3 itself, the last frame of this phase.
				if(nFrame<2*nFrameCount/3) {
					m_device.Transform.World=
						Matrix.RotationY(-nKenBurnsFrameNum*BOOK_FIELD_ANGLE/
						nFrameCount)*matRotX;

					// draw background
					m_device.SetTexture(0, null);
					m_device.VertexFormat=
						CustomVertex.PositionColored.Format;
					m_device.SetStreamSource(0, m_vbBack[0], 0);
					m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 2);

					DrawTexturesArray(m_arrTexFirstParts[0], m_arrVbFirstParts[0]);
				}

				// Always true in this phase, so the second image's right half shows throughout.
				if(nFrame>nFrameCount/3) {
					m_device.Transform.World =
                        Matrix.RotationY(nKenBurnsFrameNum * BOOK_FIELD_ANGLE /
						nFrameCount) * matRotX;

					// draw background
					m_device.SetTexture(0, null);
					m_device.VertexFormat=
						CustomVertex.PositionColored.Format;
					m_device.SetStreamSource(0, m_vbBack[1], 0);
					m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 2);

					DrawTexturesArray(m_arrTexSecondParts[1], m_arrVbSecondParts[1]);
				}

				// part of turning page with first page animation
				if(nFrame<=nFrameCount/2) {
					// Sweeps from BOOK_FIELD_ANGLE at N/3 toward pi minus it at 2N/3; with N=45,
					// frame 15 gives the angle itself.
					float fRotY=(float)(BOOK_FIELD_ANGLE+
						(3*nFrame-nFrameCount)*(Math.PI-2*BOOK_FIELD_ANGLE)
						/nFrameCount);

					m_device.Transform.World=
						Matrix.RotationY(fRotY)*matRotX;

					DrawTexturesArray(m_arrTexFirstParts[1], m_arrVbFirstParts[1]);
				} else {  // part of turning page with second page animation
					// Uses the angle frame N-nFrame would give, negated for the left half; frame
					// 30 gives minus BOOK_FIELD_ANGLE, the open left position.
					float fRotY=(float)(BOOK_FIELD_ANGLE+
						(3*(nFrameCount-nFrame)-nFrameCount)*(Math.PI-2*BOOK_FIELD_ANGLE)
						/nFrameCount);

					m_device.Transform.World=
						Matrix.RotationY(-fRotY)*matRotX;

					DrawTexturesArray(m_arrTexSecondParts[0], m_arrVbSecondParts[0]);
				}
			}
		}

		/// <summary>
		/// Halves are (int)Width/2 columns: width 320 gives source columns 0 and 160 and offsets
		/// -80 and +80. Any exception frees the per-half textures and buffers and returns false.
		/// </summary>
		protected override bool InitTransition(Rectangle rcBound,
			Surface surf1, Surface surf2) {
			
			// splitting surfaces
			RectangleF rcUnion=RectangleF.Union(m_rcFirst, m_rcSecond);

			try {

				// working with pages
				for(int nPart=0;nPart<2;nPart++) {
					// rectangles for pages
					RectangleF m_rcFirstPart=new RectangleF(m_rcFirst.X+
						nPart*((int)m_rcFirst.Width/2), m_rcFirst.Top,
						(int)m_rcFirst.Width/2, m_rcFirst.Height);
					RectangleF m_rcSecondPart=new RectangleF(m_rcSecond.X+
						nPart*((int)m_rcSecond.Width/2), m_rcSecond.Top,
						(int)m_rcSecond.Width/2, m_rcSecond.Height);

					SplitSurfaceToTextures(surf1, m_rcFirstPart,
						new Point(nPart*(int)m_rcFirst.Width/2, 0),
						new PointF(-(int)(m_rcFirst.Width/2.0f-nPart*m_rcFirst.Width/2.0f
						-m_rcFirst.Width/4.0f), 0),
						ref m_arrTexFirstParts[nPart], ref m_arrVbFirstParts[nPart]);

					SplitSurfaceToTextures(surf2, m_rcSecondPart,
						new Point(nPart*(int)m_rcSecond.Width/2, 0),
						new PointF(-(int)(m_rcSecond.Width/2.0f-nPart*m_rcSecond.Width/2.0f
						-m_rcSecond.Width/4.0f), 0),
						ref m_arrTexSecondParts[nPart], ref m_arrVbSecondParts[nPart]);

					// filling back under pages when "turning"
					RectangleF rcBackVertex=new RectangleF(rcUnion.X+
						nPart*((int)rcUnion.Width/2), rcUnion.Top,
						(int)rcUnion.Width/2, rcUnion.Height);

					m_vbBack[nPart]=new VertexBuffer(typeof(
						CustomVertex.PositionColored), 4, m_device, Usage.None,
						CustomVertex.PositionColored.Format, Pool.Managed);

					InitVertexBufferBack(m_vbBack[nPart], rcBackVertex, nPart);
				}
			} catch(Exception) {
				ClearVertexBuffers();
				return false;
			}
			
			return true;
		}
	}
}
