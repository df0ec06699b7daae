/*
 * Submits a basket through the basket's web service agent. It builds the order for the signed-in
 * person's id, or -1 when the user is anonymous, and returns the agent's reply.
 */
using Normero.Lab.Entity;

namespace Normero.POS
{
	public class WebServiceBasketProvider : IBasketProvider
    {
		public WebServiceBasketProvider()
		{
		}

		#region IBasketProvider Members
		public string Submit(Basket basket)
		{
			int personKey = -1;
			if( basket.User.IsAuthenticated )
				personKey = basket.User.PersonData.idPerson;

			OrderDataSet orderData = basket.CreateOrder( personKey );
			return basket.ClientAgent.RequestSubmitOrder( orderData );
		}
		#endregion
	}
}
