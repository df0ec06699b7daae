namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// The membership sign-in asked for before the web albums are shown.
	/// </summary>
	public class MembershipSignInWeb : MembershipSignIn
	{
		public MembershipSignInWeb(POSHelper posHelper) : base("share photos on the Web", posHelper)
		{
		}
	}
}
