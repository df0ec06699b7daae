namespace Elrora.Licensing.Internal
{
	/// <summary>
	/// The licensing classes reach the assembly's message provider under this name as well
	/// (Internal.StaticResourceProvider seen from inside Elrora.Licensing); it is the same provider.
	/// </summary>
	internal sealed class StaticResourceProvider : global::Internal.StaticResourceProvider
	{
		private StaticResourceProvider()
		{
		}
	}
}
