using System.CodeDom.Compiler;
namespace Normero.Security.WSSecurity
{
	[GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
	public delegate void UpdateDealerCompletedEventHandler(object sender, UpdateDealerCompletedEventArgs e);
}
