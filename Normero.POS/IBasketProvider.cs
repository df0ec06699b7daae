/*
 * Contract for sending a basket somewhere and returning a string, such as a confirmation.
 */
namespace Normero.POS
{
	#region IBasketProvider interface.
	public interface IBasketProvider
	{
		string Submit( Basket basket );
	}
	#endregion IBasketProvider interface.
}
