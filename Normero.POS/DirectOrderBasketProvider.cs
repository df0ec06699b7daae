/*
 * Submits a basket straight to the lab. It builds the order for the signed-in person's id, or -1
 * when the user is anonymous, and sends it with the basket's photos to the default direct order
 * server. It returns that server's confirmation.
 */
using Normero.Platform.Diagnostics;
using Normero.Lab.Entity;

namespace Normero.POS
{
	public class DirectOrderBasketProvider : IBasketProvider
	{
		public DirectOrderBasketProvider()
		{
		}

		#region IBasketProvider Members

		public string Submit(Basket basket)
		{
			int personKey = -1;
			if( basket.User.IsAuthenticated )
				personKey = basket.User.PersonData.idPerson;

			OrderDataSet orderData = basket.CreateOrder( personKey );
			DirectOrderClient client = new DirectOrderClient( );

			return client.SubmitOrder( orderData, basket.PhotoData );
		}
		#endregion
	}
}
