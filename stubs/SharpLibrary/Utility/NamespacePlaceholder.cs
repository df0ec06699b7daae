// Stand-in for the SharpLibrary.Utility namespace of the SharpLibrary library (not available). Files of the
// project import it but use nothing in it; this placeholder only makes the namespace exist.

namespace SharpLibrary.Utility
{
	internal static class NamespacePlaceholder
	{
	}
}
