// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D device state objects (no DirectX on
// Linux): render, sampler, texture stage, transform and clip plane state that the slide show sets
// and the software device in Device.cs reads when it draws.
namespace Microsoft.DirectX.Direct3D
{
	public class RenderStates
	{
		public Cull CullMode = Cull.None;
		public bool Lighting;
		public bool ZBufferEnable;
		public bool AlphaBlendEnable;
		public Blend SourceBlend = Blend.One;
		public Blend DestinationBlend = Blend.Zero;
		/// <summary>
		/// ARGB colour, opaque white until set.
		/// </summary>
		public int TextureFactor = -1;
	}

	public class SamplerStage
	{
		public TextureFilter MinFilter;
		public TextureFilter MagFilter;
		public TextureAddress AddressU = TextureAddress.Clamp;
		public TextureAddress AddressV = TextureAddress.Clamp;
	}

	public class SamplerStates
	{
		private readonly SamplerStage[] m_stages = new SamplerStage[] { new SamplerStage(), new SamplerStage() };

		public SamplerStage this[int index]
		{
			get { return m_stages[index]; }
		}
	}

	public class TextureStage
	{
		public TextureOperation ColorOperation;
		public TextureArgument ColorArgument1 = TextureArgument.TextureColor;
		public TextureArgument ColorArgument2 = TextureArgument.Current;
		public TextureOperation AlphaOperation;
		public TextureArgument AlphaArgument1 = TextureArgument.TextureColor;
		public TextureArgument AlphaArgument2 = TextureArgument.Current;

		internal TextureStage(bool first)
		{
			// The first stage modulates texture and diffuse colour and takes the texture's alpha;
			// later stages start switched off.
			ColorOperation = first ? TextureOperation.Modulate : TextureOperation.Disable;
			AlphaOperation = first ? TextureOperation.SelectArg1 : TextureOperation.Disable;
		}
	}

	public class TextureStates
	{
		private readonly TextureStage[] m_stages = new TextureStage[] { new TextureStage(true), new TextureStage(false) };

		public TextureStage this[int index]
		{
			get { return m_stages[index]; }
		}
	}

	public class Transforms
	{
		public Matrix World = Matrix.Identity;
		public Matrix View = Matrix.Identity;
		public Matrix Projection = Matrix.Identity;
	}

	public class ClipPlane
	{
		public Plane Plane;
		internal bool Enabled;
	}

	/// <summary>
	/// Six user clip planes in world space; a point is kept where every enabled plane gives it a
	/// distance of zero or more.
	/// </summary>
	public class ClipPlanes
	{
		private readonly ClipPlane[] m_planes = new ClipPlane[] { new ClipPlane(), new ClipPlane(), new ClipPlane(), new ClipPlane(), new ClipPlane(), new ClipPlane() };

		public ClipPlane this[int index]
		{
			get { return m_planes[index]; }
		}

		internal int Count
		{
			get { return m_planes.Length; }
		}

		public void EnableAll()
		{
			foreach (ClipPlane plane in m_planes)
			{
				plane.Enabled = true;
			}
		}

		public void DisableAll()
		{
			foreach (ClipPlane plane in m_planes)
			{
				plane.Enabled = false;
			}
		}
	}
}
