// Stands in for System.Runtime.CompilerServices.ModuleInitializerAttribute, which .NET Framework
// 4.8 lacks: the compiler finds it by name and makes the marked method run when the assembly is
// loaded (Mono runs it). NativeStandIn.Gdi registers its window callbacks this way.

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}
