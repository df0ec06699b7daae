// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D enumerations (no DirectX on Linux):
// the values the slide show sets; the software device in Device.cs reads the ones that change
// what is drawn.
using System;

namespace Microsoft.DirectX.Direct3D
{
	public enum DeviceType
	{
		Hardware = 1
	}

	[Flags]
	public enum CreateFlags
	{
		SoftwareVertexProcessing = 0x20
	}

	public enum SwapEffect
	{
		Discard = 1
	}

	public enum DepthFormat
	{
		D16 = 80
	}

	public enum Cull
	{
		None = 1
	}

	[Flags]
	public enum ClearFlags
	{
		Target = 1,
		ZBuffer = 2
	}

	public enum TextureFilter
	{
		None = 0,
		Linear = 2
	}

	public enum TextureAddress
	{
		Clamp = 3
	}

	public enum TextureOperation
	{
		Disable = 1,
		SelectArg1 = 2,
		Modulate = 4
	}

	public enum TextureArgument
	{
		Diffuse = 0,
		Current = 1,
		TextureColor = 2,
		TFactor = 3
	}

	public enum Blend
	{
		Zero = 1,
		One = 2,
		SourceAlpha = 5,
		InvSourceAlpha = 6
	}

	public enum Format
	{
		A8R8G8B8 = 21
	}

	public enum Pool
	{
		Managed = 1,
		Scratch = 3
	}

	[Flags]
	public enum Usage
	{
		None = 0
	}

	[Flags]
	public enum LockFlags
	{
		None = 0
	}

	public enum PrimitiveType
	{
		TriangleStrip = 5
	}

	[Flags]
	public enum VertexFormats
	{
		Position = 0x002,
		Diffuse = 0x040,
		Texture1 = 0x100
	}

	public enum BackBufferType
	{
		Mono = 0
	}

	public enum ImageFileFormat
	{
		Bmp = 0
	}

	public enum Filter
	{
		None = 1,
		Linear = 3
	}
}
