// Stand-in for the SharpLibraryV11.TcpSockets namespace of the SharpLibrary library (not available). Files of the
// project import it but use nothing in it; this placeholder only makes the namespace exist.

namespace SharpLibraryV11.TcpSockets
{
	internal static class NamespacePlaceholder
	{
	}
}
