// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Device (no DirectX on Linux): a small
// software renderer. It keeps a back buffer and depth buffer in memory, transforms the vertices by
// World * View * Projection, clips them by the enabled clip planes and the near plane, fills the
// triangle strips with the bound texture (perspective correct) or the vertex colour, combines them
// as the first two texture stages say, blends, and Present shows the back buffer in the window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
	public class Device : IDisposable
	{
		private struct ClipVertex
		{
			public float X, Y, Z, W;
			public float U, V;
		}

		private struct ScreenVertex
		{
			public float X, Y, Z;
			public float IW, UW, VW;
		}

		private const float DepthStep = 1f / 65535;

		private readonly Control m_window;
		private readonly Surface m_backBuffer;
		private readonly float[] m_zBuffer;
		private Bitmap m_front;
		private readonly object m_frontLock = new object();
		private volatile bool m_bPresentQueued;

		private BaseTexture m_texture;
		private VertexBuffer m_streamSource;

		private readonly RenderStates m_renderState = new RenderStates();
		private readonly SamplerStates m_samplerState = new SamplerStates();
		private readonly TextureStates m_textureState = new TextureStates();
		private readonly Transforms m_transform = new Transforms();
		private readonly ClipPlanes m_clipPlanes = new ClipPlanes();

		// state of the draw call in progress
		private int[] m_texPixels;
		private int m_texWidth, m_texHeight;
		private bool m_bBilinear;
		private int m_diffuse;

		/// <summary>
		/// The software device is never lost, so it is never reset.
		/// </summary>
		public event EventHandler DeviceReset;

		public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
		{
			m_window = renderWindow;
			// The back buffer takes the window's client size at creation; Present stretches it to
			// the window's size at that time.
			int width = Math.Max(1, renderWindow.ClientSize.Width);
			int height = Math.Max(1, renderWindow.ClientSize.Height);
			m_backBuffer = new Surface(width, height);
			m_zBuffer = new float[width * height];
			m_front = new Bitmap(width, height, PixelFormat.Format32bppRgb);
			m_window.Paint += new PaintEventHandler(OnWindowPaint);
		}

		public RenderStates RenderState
		{
			get { return m_renderState; }
		}

		public SamplerStates SamplerState
		{
			get { return m_samplerState; }
		}

		public TextureStates TextureState
		{
			get { return m_textureState; }
		}

		public Transforms Transform
		{
			get { return m_transform; }
		}

		public ClipPlanes ClipPlanes
		{
			get { return m_clipPlanes; }
		}

		public VertexFormats VertexFormat { get; set; }

		public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
		{
			if ((flags & ClearFlags.Target) != 0)
			{
				int argb = color.ToArgb();
				int[] pixels = m_backBuffer.Pixels;
				for (int i = 0; i < pixels.Length; ++i)
				{
					pixels[i] = argb;
				}
			}
			if ((flags & ClearFlags.ZBuffer) != 0)
			{
				for (int i = 0; i < m_zBuffer.Length; ++i)
				{
					m_zBuffer[i] = zdepth;
				}
			}
		}

		public void BeginScene()
		{
		}

		public void EndScene()
		{
		}

		public void SetTexture(int stage, BaseTexture texture)
		{
			m_texture = texture;
		}

		public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
		{
			m_streamSource = streamData;
		}

		public Surface GetBackBuffer(int swapChain, int backBuffer, BackBufferType backBufferType)
		{
			return new Surface(m_backBuffer);
		}

		public Surface CreateOffscreenPlainSurface(int width, int height, Format format, Pool pool)
		{
			return new Surface(width, height);
		}

		/// <summary>
		/// Copies the back buffer to the front and has the window's thread draw it.
		/// </summary>
		public void Present()
		{
			lock (m_frontLock)
			{
				if (m_front == null)
				{
					return;
				}
				CopyToBitmap(m_backBuffer, m_front);
			}
			if (!m_bPresentQueued && m_window.IsHandleCreated && !m_window.IsDisposed)
			{
				m_bPresentQueued = true;
				try
				{
					m_window.BeginInvoke(new MethodInvoker(PaintFront));
				}
				catch (InvalidOperationException)
				{
					// the window went away meanwhile
					m_bPresentQueued = false;
				}
			}
		}

		public void Dispose()
		{
			m_window.Paint -= new PaintEventHandler(OnWindowPaint);
			lock (m_frontLock)
			{
				if (m_front != null)
				{
					m_front.Dispose();
					m_front = null;
				}
			}
		}

		/// <summary>
		/// Draws primitiveCount triangles of the strip that starts at startVertex of the stream
		/// source.
		/// </summary>
		public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
		{
			Array vertices = m_streamSource.Vertices;
			Surface level = (m_texture != null) ? m_texture.Level : null;
			bool textured = level != null && vertices is CustomVertex.PositionColoredTextured[];
			m_texPixels = textured ? level.Pixels : null;
			m_texWidth = textured ? level.Width : 0;
			m_texHeight = textured ? level.Height : 0;
			m_bBilinear = m_samplerState[0].MagFilter == TextureFilter.Linear;

			Matrix world = m_transform.World;
			Matrix viewProjection = m_transform.View * m_transform.Projection;
			ClipVertex[] tri = new ClipVertex[3];

			for (int i = 0; i < primitiveCount; ++i)
			{
				for (int k = 0; k < 3; ++k)
				{
					float x, y, z;
					GetVertex(vertices, startVertex + i + k, out x, out y, out z, out tri[k].U, out tri[k].V, k == 0);
					tri[k].X = x * world.M11 + y * world.M21 + z * world.M31 + world.M41;
					tri[k].Y = x * world.M12 + y * world.M22 + z * world.M32 + world.M42;
					tri[k].Z = x * world.M13 + y * world.M23 + z * world.M33 + world.M43;
					tri[k].W = 1;
				}
				DrawTriangle(tri, viewProjection);
			}
		}

		private void GetVertex(Array vertices, int index, out float x, out float y, out float z, out float u, out float v, bool first)
		{
			CustomVertex.PositionColoredTextured[] textured = vertices as CustomVertex.PositionColoredTextured[];
			if (textured != null)
			{
				CustomVertex.PositionColoredTextured vtx = textured[index];
				x = vtx.X; y = vtx.Y; z = vtx.Z; u = vtx.Tu; v = vtx.Tv;
				if (first)
				{
					m_diffuse = vtx.Color;
				}
			}
			else
			{
				CustomVertex.PositionColored vtx = ((CustomVertex.PositionColored[])vertices)[index];
				x = vtx.X; y = vtx.Y; z = vtx.Z; u = 0; v = 0;
				if (first)
				{
					m_diffuse = vtx.Color;
				}
			}
		}

		private void DrawTriangle(ClipVertex[] tri, Matrix viewProjection)
		{
			List<ClipVertex> poly = new List<ClipVertex>(tri);

			// user clip planes, in world space
			for (int p = 0; p < m_clipPlanes.Count && poly.Count > 2; ++p)
			{
				if (m_clipPlanes[p].Enabled)
				{
					Plane plane = m_clipPlanes[p].Plane;
					poly = ClipPolygon(poly, delegate(ClipVertex cv) { return plane.Distance(cv.X, cv.Y, cv.Z); });
				}
			}
			if (poly.Count < 3)
			{
				return;
			}

			for (int k = 0; k < poly.Count; ++k)
			{
				ClipVertex cv = poly[k];
				ClipVertex r = cv;
				r.X = cv.X * viewProjection.M11 + cv.Y * viewProjection.M21 + cv.Z * viewProjection.M31 + viewProjection.M41;
				r.Y = cv.X * viewProjection.M12 + cv.Y * viewProjection.M22 + cv.Z * viewProjection.M32 + viewProjection.M42;
				r.Z = cv.X * viewProjection.M13 + cv.Y * viewProjection.M23 + cv.Z * viewProjection.M33 + viewProjection.M43;
				r.W = cv.X * viewProjection.M14 + cv.Y * viewProjection.M24 + cv.Z * viewProjection.M34 + viewProjection.M44;
				poly[k] = r;
			}

			// near plane, and a guard band so that projected points stay in range
			poly = ClipPolygon(poly, delegate(ClipVertex cv) { return cv.Z; });
			poly = ClipPolygon(poly, delegate(ClipVertex cv) { return 8 * cv.W - cv.X; });
			poly = ClipPolygon(poly, delegate(ClipVertex cv) { return 8 * cv.W + cv.X; });
			poly = ClipPolygon(poly, delegate(ClipVertex cv) { return 8 * cv.W - cv.Y; });
			poly = ClipPolygon(poly, delegate(ClipVertex cv) { return 8 * cv.W + cv.Y; });
			if (poly.Count < 3)
			{
				return;
			}

			int width = m_backBuffer.Width, height = m_backBuffer.Height;
			ScreenVertex[] screen = new ScreenVertex[poly.Count];
			for (int k = 0; k < poly.Count; ++k)
			{
				ClipVertex cv = poly[k];
				float iw = 1f / cv.W;
				// Positions are snapped to a sixteenth of a pixel, so the edge functions below are
				// exact and triangles that share an edge leave no gap between them.
				screen[k].X = (float)Math.Round((cv.X * iw * 0.5f + 0.5f) * width * 16) / 16;
				screen[k].Y = (float)Math.Round((0.5f - cv.Y * iw * 0.5f) * height * 16) / 16;
				screen[k].Z = cv.Z * iw;
				screen[k].IW = iw;
				screen[k].UW = cv.U * iw;
				screen[k].VW = cv.V * iw;
			}
			for (int k = 1; k + 1 < screen.Length; ++k)
			{
				FillTriangle(screen[0], screen[k], screen[k + 1]);
			}
		}

		/// <summary>
		/// Keeps the part of the polygon where the distance is zero or more; a distance that is not
		/// a number drops the polygon.
		/// </summary>
		private static List<ClipVertex> ClipPolygon(List<ClipVertex> poly, Func<ClipVertex, float> distance)
		{
			List<ClipVertex> result = new List<ClipVertex>(poly.Count + 2);
			if (poly.Count < 3)
			{
				return result;
			}
			float[] d = new float[poly.Count];
			for (int i = 0; i < poly.Count; ++i)
			{
				d[i] = distance(poly[i]);
				if (float.IsNaN(d[i]))
				{
					return result;
				}
			}
			for (int i = 0; i < poly.Count; ++i)
			{
				int j = (i + 1) % poly.Count;
				if (d[i] >= 0)
				{
					result.Add(poly[i]);
				}
				if ((d[i] >= 0) != (d[j] >= 0))
				{
					float t = d[i] / (d[i] - d[j]);
					ClipVertex a = poly[i], b = poly[j], r;
					r.X = a.X + (b.X - a.X) * t;
					r.Y = a.Y + (b.Y - a.Y) * t;
					r.Z = a.Z + (b.Z - a.Z) * t;
					r.W = a.W + (b.W - a.W) * t;
					r.U = a.U + (b.U - a.U) * t;
					r.V = a.V + (b.V - a.V) * t;
					result.Add(r);
				}
			}
			return result;
		}

		private void FillTriangle(ScreenVertex a, ScreenVertex b, ScreenVertex c)
		{
			double area = ((double)b.X - a.X) * ((double)c.Y - a.Y) - ((double)b.Y - a.Y) * ((double)c.X - a.X);
			if (!(Math.Abs(area) > 0) || double.IsInfinity(area))
			{
				return;
			}
			if (area < 0)
			{
				ScreenVertex t = b;
				b = c;
				c = t;
				area = -area;
			}
			int width = m_backBuffer.Width, height = m_backBuffer.Height;
			int minX = Math.Max(0, (int)Math.Floor(Math.Min(a.X, Math.Min(b.X, c.X))));
			int maxX = Math.Min(width - 1, (int)Math.Ceiling(Math.Max(a.X, Math.Max(b.X, c.X))));
			int minY = Math.Max(0, (int)Math.Floor(Math.Min(a.Y, Math.Min(b.Y, c.Y))));
			int maxY = Math.Min(height - 1, (int)Math.Ceiling(Math.Max(a.Y, Math.Max(b.Y, c.Y))));
			if (minX > maxX || minY > maxY)
			{
				return;
			}

			bool zEnable = m_renderState.ZBufferEnable;
			bool blend = m_renderState.AlphaBlendEnable;
			bool textured = m_texPixels != null;
			TextureStage s0 = m_textureState[0];
			// Colour that does not depend on the texture is the same for the whole triangle; so is
			// alpha read from the texture factor or the vertex, as the fades do.
			bool texelColor = textured && s0.ColorOperation == TextureOperation.SelectArg1 && s0.ColorArgument1 == TextureArgument.TextureColor;
			bool generic = textured && (!texelColor || (blend && AlphaReadsTexture()));
			int constant = CombineStages(m_diffuse);
			int alpha = Alpha(constant);
			int fs = BlendFactor(m_renderState.SourceBlend, alpha);
			int fd = BlendFactor(m_renderState.DestinationBlend, alpha);

			int[] target = m_backBuffer.Pixels;
			float[] zBuffer = m_zBuffer;
			int[] texPixels = m_texPixels;
			int texWidth = m_texWidth, texHeight = m_texHeight;
			bool bilinear = m_bBilinear;
			float invArea = (float)(1 / area);
			// edge functions: each is the weight of the opposite vertex times the area
			double d0 = -((double)c.Y - b.Y), d1 = -((double)a.Y - c.Y), d2 = -((double)b.Y - a.Y);
			// steps of the interpolated values from one pixel to the next
			float f0 = (float)d0, f1 = (float)d1, f2 = (float)d2;
			float dZ = (f0 * a.Z + f1 * b.Z + f2 * c.Z) * invArea;
			float dIW = (f0 * a.IW + f1 * b.IW + f2 * c.IW) * invArea;
			float dUW = (f0 * a.UW + f1 * b.UW + f2 * c.UW) * invArea;
			float dVW = (f0 * a.VW + f1 * b.VW + f2 * c.VW) * invArea;

			for (int y = minY; y <= maxY; ++y)
			{
				double py = y + 0.5, px = minX + 0.5;
				double e0 = ((double)c.X - b.X) * (py - b.Y) - ((double)c.Y - b.Y) * (px - b.X);
				double e1 = ((double)a.X - c.X) * (py - c.Y) - ((double)a.Y - c.Y) * (px - c.X);
				double e2 = ((double)b.X - a.X) * (py - a.Y) - ((double)b.Y - a.Y) * (px - a.X);
				// A pixel centre right on an edge goes to one of the two triangles that share the
				// edge only: the edge functions are multiples of 1/256, so the other one's is
				// lowered by less than that.
				e0 -= TieBias(d0, (double)c.X - b.X);
				e1 -= TieBias(d1, (double)a.X - c.X);
				e2 -= TieBias(d2, (double)b.X - a.X);

				// the run of the row inside all three edges
				int kMin = 0, kMax = maxX - minX;
				if (!Span(e0, d0, ref kMin, ref kMax) || !Span(e1, d1, ref kMin, ref kMax) || !Span(e2, d2, ref kMin, ref kMax))
				{
					continue;
				}
				e0 += d0 * kMin;
				e1 += d1 * kMin;
				e2 += d2 * kMin;
				float w0 = (float)e0 * invArea, w1 = (float)e1 * invArea, w2 = (float)e2 * invArea;
				float z = w0 * a.Z + w1 * b.Z + w2 * c.Z;
				float iw = w0 * a.IW + w1 * b.IW + w2 * c.IW;
				float uw = w0 * a.UW + w1 * b.UW + w2 * c.UW;
				float vw = w0 * a.VW + w1 * b.VW + w2 * c.VW;
				int idx = y * width + minX + kMin;
				for (int k = kMin; k <= kMax; ++k, ++idx, e0 += d0, e1 += d1, e2 += d2, z += dZ, iw += dIW, uw += dUW, vw += dVW)
				{
					if (e0 < 0 || e1 < 0 || e2 < 0)
					{
						continue;
					}
					// Depth is kept to the 16-bit precision the slide show asks for (D16): depths
					// less than one step apart count as equal and pass.
					if (zEnable && (z < 0 || z > 1 || z - zBuffer[idx] > DepthStep))
					{
						continue;
					}
					int color = constant;
					if (textured)
					{
						float fx = uw / iw * texWidth - 0.5f, fy = vw / iw * texHeight - 0.5f;
						int texel;
						if (!(fx > -1e6f && fx < 1e6f && fy > -1e6f && fy < 1e6f))
						{
							texel = 0;
						}
						else if (bilinear)
						{
							// floor, for the range kept above
							int x0 = (int)(fx + 1e6f) - 1000000, y0 = (int)(fy + 1e6f) - 1000000;
							int tx = (int)((fx - x0) * 256), ty = (int)((fy - y0) * 256);
							int x1 = x0 + 1, y1 = y0 + 1;
							x0 = x0 < 0 ? 0 : (x0 >= texWidth ? texWidth - 1 : x0);
							x1 = x1 < 0 ? 0 : (x1 >= texWidth ? texWidth - 1 : x1);
							y0 = (y0 < 0 ? 0 : (y0 >= texHeight ? texHeight - 1 : y0)) * texWidth;
							y1 = (y1 < 0 ? 0 : (y1 >= texHeight ? texHeight - 1 : y1)) * texWidth;
							// the four weights add up to 256
							uint w00 = (uint)(((256 - tx) * (256 - ty)) >> 8), w10 = (uint)((tx * (256 - ty)) >> 8), w01 = (uint)(((256 - tx) * ty) >> 8);
							uint w11 = 256 - w00 - w10 - w01;
							uint c00 = (uint)texPixels[y0 + x0], c10 = (uint)texPixels[y0 + x1], c01 = (uint)texPixels[y1 + x0], c11 = (uint)texPixels[y1 + x1];
							uint rb = (((c00 & 0xFF00FF) * w00 + (c10 & 0xFF00FF) * w10 + (c01 & 0xFF00FF) * w01 + (c11 & 0xFF00FF) * w11) >> 8) & 0xFF00FF;
							uint ag = (((c00 >> 8) & 0xFF00FF) * w00 + ((c10 >> 8) & 0xFF00FF) * w10 + ((c01 >> 8) & 0xFF00FF) * w01 + ((c11 >> 8) & 0xFF00FF) * w11) & 0xFF00FF00;
							texel = (int)(ag | rb);
						}
						else
						{
							int sx = (int)(fx + 0.5f), sy = (int)(fy + 0.5f);
							sx = sx < 0 ? 0 : (sx >= texWidth ? texWidth - 1 : sx);
							sy = sy < 0 ? 0 : (sy >= texHeight ? texHeight - 1 : sy);
							texel = texPixels[sy * texWidth + sx];
						}
						color = generic ? CombineStages(texel) : (texel & 0xFFFFFF) | (alpha << 24);
					}
					if (blend)
					{
						if (generic)
						{
							int ga = Alpha(color);
							color = BlendPixel(color, target[idx], BlendFactor(m_renderState.SourceBlend, ga), BlendFactor(m_renderState.DestinationBlend, ga));
						}
						else
						{
							color = BlendPixel(color, target[idx], fs, fd);
						}
					}
					target[idx] = color;
					if (zEnable)
					{
						zBuffer[idx] = z;
					}
				}
			}
		}

		/// <summary>
		/// Whether the alpha of the texture stages is read from the texture.
		/// </summary>
		private bool AlphaReadsTexture()
		{
			TextureStage s0 = m_textureState[0];
			if (s0.AlphaOperation != TextureOperation.SelectArg1 && s0.AlphaOperation != TextureOperation.Modulate)
			{
				return true;
			}
			return s0.AlphaArgument1 == TextureArgument.TextureColor
				|| (s0.AlphaOperation == TextureOperation.Modulate && s0.AlphaArgument2 == TextureArgument.TextureColor);
		}

		private static double TieBias(double stepX, double stepY)
		{
			return (stepX > 0 || (stepX == 0 && stepY > 0)) ? 0 : 1.0 / 512;
		}

		/// <summary>
		/// Narrows [kMin, kMax] to the steps k where e + d * k is not negative; false when none.
		/// </summary>
		private static bool Span(double e, double d, ref int kMin, ref int kMax)
		{
			if (d > 0)
			{
				double k = -e / d;
				if (k > kMin)
				{
					kMin = (int)Math.Min(kMax + 1, Math.Floor(k));
				}
			}
			else if (d < 0)
			{
				double k = -e / d;
				if (k < kMax)
				{
					kMax = (int)Math.Max(kMin - 1, Math.Ceiling(k));
				}
			}
			else if (e < 0)
			{
				return false;
			}
			return kMin <= kMax;
		}

		/// <summary>
		/// Colour from the first texture stage, alpha from the first stage and then the second one
		/// where it is switched on. An unbound texture reads as the vertex colour.
		/// </summary>
		private int CombineStages(int texel)
		{
			TextureStage s0 = m_textureState[0], s1 = m_textureState[1];
			int tfactor = m_renderState.TextureFactor;

			int color;
			switch (s0.ColorOperation)
			{
				case TextureOperation.SelectArg1:
					color = Argument(s0.ColorArgument1, texel, m_diffuse, tfactor);
					break;
				case TextureOperation.Modulate:
					color = Modulate(Argument(s0.ColorArgument1, texel, m_diffuse, tfactor), Argument(s0.ColorArgument2, texel, m_diffuse, tfactor));
					break;
				default:
					color = m_diffuse;
					break;
			}

			int alpha;
			switch (s0.AlphaOperation)
			{
				case TextureOperation.SelectArg1:
					alpha = Alpha(Argument(s0.AlphaArgument1, texel, m_diffuse, tfactor));
					break;
				case TextureOperation.Modulate:
					alpha = Alpha(Argument(s0.AlphaArgument1, texel, m_diffuse, tfactor)) * Alpha(Argument(s0.AlphaArgument2, texel, m_diffuse, tfactor)) / 255;
					break;
				default:
					alpha = Alpha(texel);
					break;
			}

			if (s1.AlphaOperation != TextureOperation.Disable)
			{
				// the second stage has no texture: its current value is the first stage's result
				int current = (alpha << 24) | (color & 0xFFFFFF);
				if (s1.AlphaOperation == TextureOperation.SelectArg1)
				{
					alpha = Alpha(Argument(s1.AlphaArgument1, current, current, tfactor));
				}
				else
				{
					alpha = Alpha(Argument(s1.AlphaArgument1, current, current, tfactor)) * Alpha(Argument(s1.AlphaArgument2, current, current, tfactor)) / 255;
				}
			}
			return (alpha << 24) | (color & 0xFFFFFF);
		}

		private static int Argument(TextureArgument arg, int texel, int current, int tfactor)
		{
			switch (arg)
			{
				case TextureArgument.TextureColor:
					return texel;
				case TextureArgument.TFactor:
					return tfactor;
				default:
					return current;
			}
		}

		private static int Alpha(int argb)
		{
			return (argb >> 24) & 0xFF;
		}

		private static int Modulate(int c1, int c2)
		{
			int result = 0;
			for (int shift = 0; shift < 32; shift += 8)
			{
				result |= ((((c1 >> shift) & 0xFF) * ((c2 >> shift) & 0xFF) / 255) & 0xFF) << shift;
			}
			return result;
		}

		/// <summary>
		/// source * fs + dest * fd per channel, the factors running from 0 to 255; a channel that
		/// overflows is held at 255.
		/// </summary>
		private static int BlendPixel(int source, int dest, int fs, int fd)
		{
			if (fs + fd == 255)
			{
				// the usual pair, such as alpha and one minus alpha: two channels at a time
				uint f1 = (uint)(fs * 256 + 127) / 255, f2 = 256 - f1, us = (uint)source, ud = (uint)dest;
				uint rb = (((us & 0xFF00FF) * f1 + (ud & 0xFF00FF) * f2) >> 8) & 0xFF00FF;
				uint ag = (((us >> 8) & 0xFF00FF) * f1 + ((ud >> 8) & 0xFF00FF) * f2) & 0xFF00FF00;
				return (int)(ag | rb);
			}
			int result = 0;
			for (int shift = 0; shift < 32; shift += 8)
			{
				int value = ((((source >> shift) & 0xFF) * fs + ((dest >> shift) & 0xFF) * fd) * 257 + 257) >> 16;
				result |= Math.Min(255, value) << shift;
			}
			return result;
		}

		/// <summary>
		/// Blend factor from 0 to 255 for a source alpha from 0 to 255.
		/// </summary>
		private static int BlendFactor(Blend blend, int alpha)
		{
			switch (blend)
			{
				case Blend.Zero:
					return 0;
				case Blend.SourceAlpha:
					return alpha;
				case Blend.InvSourceAlpha:
					return 255 - alpha;
				default:
					return 255;
			}
		}

		private void PaintFront()
		{
			m_bPresentQueued = false;
			if (m_window.IsDisposed)
			{
				return;
			}
			using (Graphics g = m_window.CreateGraphics())
			{
				DrawFront(g);
			}
		}

		private void OnWindowPaint(object sender, PaintEventArgs e)
		{
			DrawFront(e.Graphics);
		}

		private void DrawFront(Graphics g)
		{
			lock (m_frontLock)
			{
				if (m_front != null)
				{
					g.DrawImage(m_front, m_window.ClientRectangle);
				}
			}
		}

		internal static Bitmap ToBitmap(Surface surface)
		{
			Bitmap bmp = new Bitmap(surface.Width, surface.Height, PixelFormat.Format32bppRgb);
			CopyToBitmap(surface, bmp);
			return bmp;
		}

		private static void CopyToBitmap(Surface surface, Bitmap bmp)
		{
			BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
			try
			{
				for (int y = 0; y < surface.Height; ++y)
				{
					Marshal.Copy(surface.Pixels, y * surface.Width, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), surface.Width);
				}
			}
			finally
			{
				bmp.UnlockBits(data);
			}
		}
	}
}
