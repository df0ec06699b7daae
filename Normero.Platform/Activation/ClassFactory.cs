/*
 * An empty class whose private constructor stops outside code creating it.
 */
namespace Normero.Platform.Activation
{
	public class ClassFactory
	{

		private ClassFactory()
		{
		}

		static ClassFactory()
		{
		}
	}
}
