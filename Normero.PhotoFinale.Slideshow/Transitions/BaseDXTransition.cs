/*
 * Loads two images and plays a Direct3D transition between them. InitTransition stores the bound
 * and file names, then loads both images, either inline or on a low-priority thread, into scratch
 * surfaces that the subclass's InitTransition turns into textures. TransitionWaitHandle is
 * signalled when loading ends, whether it succeeded or not. RenderTransitionFrame clears the
 * target, sets sampling and calls the subclass's InternalRenderTransitionFrame only after a
 * successful load, and SaveTransitionFrame renders and writes the back buffer to a BMP. The
 * device, tile size, colours and Ken Burns and pre-zoom matrices are static, so every instance
 * shares them.
 */
namespace Normero.PhotoFinale.Slideshow.Transitions
{
	using System;
	using System.Threading;
	using System.Drawing;
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	using System.Diagnostics;

	public abstract class BaseDXTransition  : IDisposable, IPhotoTransition
	{
		/// <summary>
		/// Shared by every transition and set only through DXDevice, which must run before any
		/// loading or rendering.
		/// </summary>
		protected static Device m_device = null;
		protected static Color m_clrPhotoBackColor = Color.Black;

		/// <summary>
		/// Translation rebuilt by ApplyKenBurns from the three offsets; subclasses multiply it into
		/// their view matrix.
		/// </summary>
		protected static Matrix m_mtxKenBurns = Matrix.Identity;
		protected static Matrix m_mtxPreZoom = Matrix.Identity;
		protected static double m_fXOffset = 0;
		protected static double m_fYOffset = 0;
		protected static double m_fZOffset = 0;
		/// <summary>
		/// Direction of each Ken Burns axis, always -1 or 1 once ResetKenBurns has run.
		/// </summary>
		protected static int m_nXDir = 0;
		protected static int m_nYDir = 0;
		protected static int m_nZDir = 0;

		protected static Brush m_gBrushBackground = Brushes.Aqua;
		protected static Color m_gColorBackground = Color.Aqua;

		protected Rectangle m_rcBound;

		protected static float m_fMaxTextureWidth;
		protected static float m_fMaxTextureHeight;		
		protected ImageInformation m_inf1 = new ImageInformation();
		protected string m_strFirstImage = null;
		protected ImageInformation m_inf2= new ImageInformation();
		protected string m_strSecondImage = null;
		protected bool m_bIsKenBurnsPlaying = false;
		protected RectangleF m_rcFirst;
		protected RectangleF m_rcSecond;
		protected TransitionType m_trans;
		protected string m_strTransitionName = null;

		Thread m_th = null;
		/// <summary>
		/// Set in the finally block of BackgroundLoaderThread, so waiters wake on a failed load
		/// too.
		/// </summary>
		ManualResetEvent m_eventReady = new ManualResetEvent(false);
		/// <summary>
		/// True only after the loader has handed both surfaces to the subclass without an
		/// exception; until then RenderTransitionFrame draws nothing but the background.
		/// </summary>
		private bool m_bLoaded = false;

		public BaseDXTransition()
		{
		}


		#region Dispose-related functions
		public abstract void Dispose();
		#endregion

		#region Implementation functions
		public bool IsKenBurnsPlaying{ set{ m_bIsKenBurnsPlaying = value;} }

		/// <summary>
		/// Setting the device also fixes the tile size used by SplitSurfaceToTextures at 256 by 256
		/// for all instances.
		/// </summary>
		public static Device DXDevice	{
			set
			{
				m_device= value;
				m_fMaxTextureWidth = 256;
				m_fMaxTextureHeight = 256;
			}
					  
		}

		public static Color PhotoBackColor
		{
			get{return BaseDXTransition.m_clrPhotoBackColor;}
			set{BaseDXTransition.m_clrPhotoBackColor =  value;}
		}
		public TransitionType TransitionType
		{
			get{return m_trans;}
		}
		public string TransitionName
		{
			get{return m_strTransitionName;}
		}

		/// <summary>
		/// Clear in RenderTransitionFrame uses the colour; the brush is rebuilt alongside it.
		/// </summary>
		public static Color BackColor
		{
			set
			{
				m_gBrushBackground = new SolidBrush(value);
				m_gColorBackground = value;
			}
		}

		public  WaitHandle TransitionWaitHandle
		{
			get{return m_eventReady;}
		}

		/// <summary>
		/// Advances the shared offsets one step per call, scaled to the second image. For a 900 by
		/// 600 bound the safe rectangle is 300 by 200, so a second image 1365 wide gives an X step
		/// of 300 / 1365 / 3, about 0.073. With a height of 1024 the Z step is 200 / 1024 / 5,
		/// about 0.039.
		/// </summary>
		public void ApplyKenBurns()
		{
			// Middle third of the bound, using integer division, so a bound 900 wide gives 300 to
			// 600.
			RectangleF rcSafe = RectangleF.FromLTRB(this.m_rcBound.Width / 3, this.m_rcBound.Height / 3, 2 * this.m_rcBound.Width / 3, 2 * this.m_rcBound.Height / 3);

			m_fXOffset = m_fXOffset + m_nXDir * rcSafe.Width / m_rcSecond.Width / 3;
			m_fYOffset = m_fYOffset + m_nYDir * rcSafe.Height / m_rcSecond.Height / 3;
			m_fZOffset = m_fZOffset + m_nZDir * rcSafe.Height / m_rcSecond.Height / 5;
			m_mtxKenBurns = Matrix.Translation((float)m_fXOffset, (float)m_fYOffset, (float)m_fZOffset);
		}

		/// <summary>
		/// Picks random directions, then overrides any axis whose current position lies near an
		/// edge of the safe rectangle, so the next steps head back inward.
		/// </summary>
		public void ResetKenBurns()
		{
			RectangleF rcSafe = RectangleF.FromLTRB(this.m_rcBound.Width / 3, this.m_rcBound.Height / 3, 2 * this.m_rcBound.Width / 3, 2 * this.m_rcBound.Height / 3);

			// Next(2) returns 0 or 1, and the lines below map 0 to -1.
			Random rnd = new Random(Environment.TickCount);
			m_nXDir = rnd.Next(2);
			m_nYDir = rnd.Next(2);
			m_nZDir = rnd.Next(2);
			m_nXDir = (m_nXDir == 0) ? -1 : m_nXDir;
			m_nYDir = (m_nYDir == 0) ? -1 : m_nYDir;
			m_nZDir = (m_nZDir == 0) ? -1 : m_nZDir;

			// Current position is the bound's centre shifted by the accumulated offsets.
			PointF ptPosition = new PointF(this.m_rcBound.Width / 2f, m_rcBound.Height / 2f);
			ptPosition.X +=(float)m_fXOffset;
			ptPosition.Y +=(float)m_fYOffset;

			// The threshold is a fifth of the safe width. For a bound 900 wide that is 60, so
			// centre 450 with offset -120 gives 330, which is within 30 of the left edge at 300
			// and forces m_nXDir to 1.
			if (Math.Abs(ptPosition.X - rcSafe.Left) < rcSafe.Width / 5)
			{
				m_nXDir = 1;
			}
			if (Math.Abs(ptPosition.X - rcSafe.Right) < rcSafe.Width / 5)
			{
				m_nXDir = -1;
			}
			if (Math.Abs(ptPosition.Y - rcSafe.Top) < rcSafe.Height / 5)
			{
				m_nYDir = 1;
			}
			if (Math.Abs(ptPosition.Y - rcSafe.Bottom) < rcSafe.Height / 5)
			{
				m_nYDir = -1;
			}
			// Z has no safe rectangle; once its offset exceeds a fifth of the safe height, in
			// either sign, the direction points back toward zero.
			if (m_fZOffset < 0 && Math.Abs(m_fZOffset) > rcSafe.Height / 5)
			{
				m_nZDir = 1;
			}
			if (m_fZOffset > 0 && Math.Abs(m_fZOffset) > rcSafe.Height / 5)
			{
				m_nZDir = -1;
			}
		}

		/// <summary>
		/// Centres an image that fits at its own size; otherwise fits it by aspect. For a client of
		/// 800 by 600 (aspect 1.33) and an image of 1600 by 900 (aspect 1.78), the image is wider,
		/// so the width stays 800, the height becomes 450 and Y moves down by 75.
		/// </summary>
		public static RectangleF ScaleToClient(RectangleF rcClient, RectangleF rcImage)
		{
			RectangleF rcRectangle = rcClient;

			if (rcImage.Width  <= rcClient.Width && rcImage.Height <= rcClient.Height)
			{
				rcRectangle.X = (rcClient.Width - rcImage.Width) / 2;
				rcRectangle.Y = (rcClient.Height - rcImage.Height) / 2;
				rcRectangle.Size = rcImage.Size;
			}
			else
			{
				float fClientAspect =  (float)rcClient.Width / rcClient.Height;
				float fPictureAspect = (float)rcImage.Width / rcImage.Height;

				if (fPictureAspect > fClientAspect)
				{
					rcRectangle.Height = (float)(rcClient.Width  / fPictureAspect);
					rcRectangle.Y = rcClient.Y + (rcClient.Height - rcRectangle.Height) / 2;
				}
				else
				{
					rcRectangle.Width = (float)(rcClient.Height  * fPictureAspect);
					rcRectangle.X = rcClient.X + (rcClient.Width - rcRectangle.Width) / 2;
				}
			}
			return rcRectangle;
		}		


		#endregion

		#region IPhotoTransiton Members
		/// <summary>
		/// Renders the frame, then saves back buffer 0 of swap chain 0 as a BMP; any exception from
		/// the save is traced and returns false.
		/// </summary>
		public bool SaveTransitionFrame(string strFileName, Rectangle rcBound, int nFrame, int nFrameCount)
		{
			RenderTransitionFrame(rcBound, nFrame, nFrameCount);
			try
			{
				Surface surfBackBuffer = m_device.GetBackBuffer(0,0, BackBufferType.Mono);
				ImageFileFormat format = ImageFileFormat.Bmp;
				SurfaceLoader.Save(strFileName, format, surfBackBuffer);
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc.Message);
				return false;
			}
			return true;

		}
		
		/// <summary>
		/// With the background thread the result is always true, and the caller must wait on
		/// TransitionWaitHandle before the images are ready. Inline, the result reports whether
		/// loading succeeded.
		/// </summary>
		public bool InitTransition(Rectangle rcBound, string strFirstImage, string strSecondImage, bool useBackgroundThread)
		{
			m_rcBound = rcBound;
			m_strFirstImage = strFirstImage;
			m_strSecondImage = strSecondImage;
			// Cleared so frames show only the background until the new pair is loaded.
			m_bLoaded = false;

			if ( useBackgroundThread)
			{
				m_th = new Thread( new ThreadStart(this.BackgroundLoaderThread));
				m_th.Priority = System.Threading.ThreadPriority.Lowest;
				m_th.Start();
			}
			else
			{
				BackgroundLoaderThread();
			}
					
			return useBackgroundThread || m_bLoaded;

		}

		/// <summary>
		/// Each call clears the target and depth buffer to the background colour and presents, so
		/// frames rendered before loading completes show only that colour.
		/// </summary>
		public void RenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount)
		{
			m_device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, m_gColorBackground, 1.0f, 0);
			m_device.BeginScene();
			// Linear filtering with clamped addressing on stage 0 applies to every tile the
			// subclass draws.
			m_device.SamplerState[0].MinFilter= TextureFilter.Linear;
			m_device.SamplerState[0].MagFilter= TextureFilter.Linear;
			m_device.SamplerState[0].AddressU = TextureAddress.Clamp;
			m_device.SamplerState[0].AddressV = TextureAddress.Clamp;			
			
			if (m_bLoaded)
			{
				InternalRenderTransitionFrame(rcBound, nFrame, nFrameCount);
			}

			m_device.EndScene();

			m_device.Present();
		}

		#endregion

		/// <summary>
		/// SplitSurfaceToTextures - Splits a surface into parts so they can be used as textures
		/// </summary>
		/// <param name="surf">Original surface</param>
		/// <param name="arrTextures">Texture array</param>
		/// <param name="arrVertex">Vertices for the texture</param>
		protected void SplitSurfaceToTextures(Surface surf, RectangleF rcNormal, Point ptOffset,
							ref Texture[] arrTextures, ref VertexBuffer[] arrVertex)
		{
			// Delegates with the tiles centred on the origin.
			SplitSurfaceToTextures(surf, rcNormal, ptOffset, PointF.Empty, ref arrTextures, ref arrVertex);

		}
					

		/// <summary>
		/// SplitSurfaceToTextures - Splits a surface into parts so they can be used as textures
		/// </summary>
		/// <param name="surf">Original surface</param>
		/// <param name="arrTextures">Texture array</param>
		/// <param name="arrVertex">Vertices for the texture</param>
		protected void SplitSurfaceToTextures(Surface surf, RectangleF rcNormal, Point ptOffset,
			PointF ptCenter, ref Texture[] arrTextures, ref VertexBuffer[] arrVertex)
		{
			// Builds one texture and one four-vertex quad per tile, row by row, at index i +
			// nSplitWidth * j. For example, 1365 by 1024 gives 6 by 4 tiles, and the last column
			// holds 1365 - 5 * 256 = 85 pixels.
			int nWidth = (int)rcNormal.Width;
			int nHeight = (int)rcNormal.Height;

			// Ceiling keeps a partial last tile.
			int nSplitWidth = (int)Math.Ceiling(nWidth / m_fMaxTextureWidth);
			int nSplitHeight = (int)Math.Ceiling(nHeight / m_fMaxTextureHeight);

			arrTextures = new Texture[nSplitWidth * nSplitHeight];
			arrVertex = new VertexBuffer[nSplitWidth * nSplitHeight];

			for(int j = 0; j < nSplitHeight; ++j)
			{
				for(int i = 0; i < nSplitWidth; ++i)
				{
					int index = i + (nSplitWidth * j);

					int tWidth = (int)(i < nSplitWidth - 1 ? m_fMaxTextureWidth : nWidth - (m_fMaxTextureHeight * (nSplitWidth - 1)));
					int tHeight = (int)(j < nSplitHeight - 1 ? m_fMaxTextureHeight : nHeight - (m_fMaxTextureHeight * (nSplitHeight - 1)));

					// Every texture is full tile size even for a partial tile; the texture
					// coordinates set below leave the unused area out.
					arrTextures[index] = new Texture(
						m_device, 
						(int)m_fMaxTextureWidth, 
						(int)m_fMaxTextureHeight, 1, 0, 
						Format.A8R8G8B8, 
						Pool.Managed);

					arrVertex[index] = new VertexBuffer(
						typeof(CustomVertex.PositionColoredTextured), 
						4, 
						m_device, 
						0,
						CustomVertex.PositionColoredTextured.Format, 
						Pool.Managed);

					int srcLeft = i * (int)m_fMaxTextureWidth;
					int srcTop = j * (int)m_fMaxTextureHeight;
					// Source rectangle of this tile in the surface, shifted by ptOffset.
					Rectangle m=Rectangle.FromLTRB(srcLeft, srcTop, 
								srcLeft + tWidth, srcTop + tHeight);
					m.Offset(ptOffset);

					Surface surfaceLevel = arrTextures[index].GetSurfaceLevel(0);
					SurfaceLoader.FromSurface(
						surfaceLevel, 
						surf, 
						m,
						Filter.None,
						0);

					surfaceLevel.Dispose();

					// The quad spans the tile's area with the image centred on ptCenter and Y
					// pointing up, so row 0 lies at the top. The order bottom-left, top-left,
					// bottom-right, top-right forms two triangles as a strip.
					CustomVertex.PositionColoredTextured[] arrTemp = new CustomVertex.PositionColoredTextured[4];

					// Bottom left.
					arrTemp[0].X = ptCenter.X + (-nWidth / 2 + (i * (int)m_fMaxTextureWidth));
					arrTemp[0].Y = ptCenter.Y + (nHeight / 2 - Math.Min(nHeight, (j + 1) * (int)m_fMaxTextureHeight));
					arrTemp[0].Z = 0;
					arrTemp[0].Color = PhotoBackColor.ToArgb();

					// Top left.
					arrTemp[1].X = ptCenter.X + (-nWidth / 2 + (i * (int)m_fMaxTextureWidth));
					arrTemp[1].Y =  ptCenter.Y + (nHeight / 2 - j * (int)m_fMaxTextureHeight);
					arrTemp[1].Z = 0;
					arrTemp[1].Color = PhotoBackColor.ToArgb();

					// Bottom right.
					arrTemp[2].X = ptCenter.X + (-nWidth / 2 + (Math.Min(nWidth, (i + 1) * (int)m_fMaxTextureWidth)));
					arrTemp[2].Y = ptCenter.Y + (nHeight / 2 - Math.Min(nHeight, (j + 1) * (int)m_fMaxTextureHeight));
					arrTemp[2].Z = 0;
					arrTemp[2].Color = PhotoBackColor.ToArgb();

					// Top right.
					arrTemp[3].X = ptCenter.X + (-nWidth / 2 + (Math.Min(nWidth, (i + 1) * (int)m_fMaxTextureWidth)));
					arrTemp[3].Y = ptCenter.Y + (nHeight / 2 - j * (int)m_fMaxTextureHeight);
					arrTemp[3].Z = 0;
					arrTemp[3].Color = PhotoBackColor.ToArgb();

					// For the last column or row the coordinate stops at the filled fraction, for
					// example 85 / 256, about 0.33.
					float rX = 1, rY = 1;
					if (i == nSplitWidth - 1)
					{
						rX = (float)(nWidth - (m_fMaxTextureWidth * (i))) / m_fMaxTextureWidth;
					}
					if (j == nSplitHeight - 1)
					{
						rY = (float)(nHeight - (m_fMaxTextureHeight * (j))) / m_fMaxTextureHeight;
					}

					arrTemp[0].Tu = 0.0f;
					arrTemp[0].Tv = rY;

					arrTemp[1].Tu = 0.0f;
					arrTemp[1].Tv = 0.0f;

					arrTemp[2].Tu = rX;
					arrTemp[2].Tv = rY;

					arrTemp[3].Tu = rX;
					arrTemp[3].Tv = 0.0f;


					arrVertex[index].SetData(arrTemp, 0, 0);
				}
			}
			GC.Collect();
		}
		

		/// <summary>
		/// Draws each tile as a two-triangle strip under the current transforms; the two arrays
		/// must match in length and order.
		/// </summary>
		protected void DrawTexturesArray(Texture[] arrTextures, VertexBuffer[] arrVertexes)
		{
			for(int i = 0; i < arrTextures.Length; ++i)
			{
				m_device.SetTexture(0, arrTextures[i]);
				m_device.SetStreamSource(0, arrVertexes[i], 0);
				m_device.VertexFormat = CustomVertex.PositionColoredTextured.Format;
				m_device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, 2);
			}
		}

		/// <summary>
		/// ClearTextureBufferData - Clears the texture and vertex buffers
		/// </summary>
		protected void ClearTextureBufferData(Texture[] arrTex, VertexBuffer[] arrVb)
		{
			// Skips null arrays and swallows any exception raised while disposing.
			try
			{				
				if (arrVb != null)
				{
					for(int i = 0; i < arrVb.Length; ++i)
					{
						arrVb[i].Dispose();
					}
				}
				if (arrTex != null)
				{
					for(int i = 0; i < arrTex.Length; ++i)
					{
						arrTex[i].Dispose();
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Runs on the loader thread or inline. When the first path is null, the first image reuses
		/// the second's metadata, and its surface is created but not filled.
		/// </summary>
		private void BackgroundLoaderThread()
		{
			try 
			{

				this.m_inf2 = TextureLoader.ImageInformationFromFile(this.m_strSecondImage);
				this.m_inf1 = this.m_inf2;
				if (m_strFirstImage != null)
				{
					this.m_inf1 = TextureLoader.ImageInformationFromFile(this.m_strFirstImage);
				}
				
				this.m_rcFirst = BaseDXTransition.ScaleToClient(m_rcBound, RectangleF.FromLTRB(0,0, m_inf1.Width, m_inf1.Height));
				this.m_rcSecond = BaseDXTransition.ScaleToClient(m_rcBound, RectangleF.FromLTRB(0,0, m_inf2.Width, m_inf2.Height));

				const float DEFAULT_IMAGE_SIZE = 1024;

				// Each surface is 1024 high and keeps the image's aspect: 1600 by 1200 becomes
				// 1365.33 by 1024, truncated to 1365 when the surface is created.
				this.m_rcFirst = RectangleF.FromLTRB(0, 0, DEFAULT_IMAGE_SIZE * this.m_inf1.Width / this.m_inf1.Height, DEFAULT_IMAGE_SIZE);
				this.m_rcSecond = RectangleF.FromLTRB(0, 0, DEFAULT_IMAGE_SIZE * this.m_inf2.Width / this.m_inf2.Height, DEFAULT_IMAGE_SIZE);
				
				// Shifts view-space Z by an eighth of the bound's shorter side using integer
				// division, so 800 by 600 moves the scene 75 units toward the camera.
				m_mtxPreZoom = Matrix.Translation(0, 0, -Math.Min(m_rcBound.Width, m_rcBound.Height) / 8);

				// Scratch-pool surfaces live in system memory; Filter.Linear in FromFile scales
				// the whole source image into them.
				Surface surfFirst = m_device.CreateOffscreenPlainSurface(
					(int)m_rcFirst.Width, (int)m_rcFirst.Height,
					Format.A8R8G8B8,
					Pool.Scratch);

				if (m_strFirstImage != null)
				{
					SurfaceLoader.FromFile(surfFirst, 
						m_strFirstImage, 
						Rectangle.FromLTRB(0, 0, m_inf1.Width, m_inf1.Height),
						Filter.Linear,
						0);
				}

				Surface surfSecond = m_device.CreateOffscreenPlainSurface(
					(int)m_rcSecond.Width, (int)m_rcSecond.Height,
					Format.A8R8G8B8,
					Pool.Scratch);
				
				SurfaceLoader.FromFile(surfSecond, 
					m_strSecondImage,
					Rectangle.FromLTRB(0, 0, m_inf2.Width, m_inf2.Height),
					Filter.Linear,
					0);

				// The surfaces are disposed even if the subclass throws, so the subclass must copy
				// what it needs into its own textures.
				try 
				{
					InitTransition(this.m_rcBound, surfFirst, surfSecond);
				}
				finally
				{
					surfFirst.Dispose();
					surfSecond.Dispose();
				}
				// Set only when every step above completed without an exception.
				m_bLoaded = true;
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc.Message);
			}
			finally
			{
				// Signalled on every exit path, so a waiter never blocks on a failed load.
				m_eventReady.Set();
			}
		}

		#region abstract functions
		/// <summary>
		/// Receives the two scaled surfaces, which are disposed right after it returns.
		/// </summary>
		protected abstract bool InitTransition(Rectangle rcBound, Surface surf1, Surface surf2);
		/// <summary>
		/// Called between BeginScene and EndScene with stage-0 sampling already set; nFrame runs
		/// from 0 to nFrameCount.
		/// </summary>
		protected abstract void InternalRenderTransitionFrame(Rectangle rcBound, int nFrame, int nFrameCount);
		#endregion

	}

}
