// Stand-in for Managed DirectX's Microsoft.DirectX.DirectXException (no DirectX on Linux): the
// exception the slide show catches around device creation.
using System;

namespace Microsoft.DirectX
{
	public class DirectXException : Exception
	{
	}
}
