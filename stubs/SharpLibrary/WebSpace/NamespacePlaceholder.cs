// Stand-in for the SharpLibrary.WebSpace namespace of the SharpLibrary library (not available). Files of the
// project import it but use nothing in it; this placeholder only makes the namespace exist.

namespace SharpLibrary.WebSpace
{
	internal static class NamespacePlaceholder
	{
	}
}
