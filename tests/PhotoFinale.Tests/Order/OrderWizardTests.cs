using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ActiproSoftware.Wizard;
using Normero.Lab.Entity;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Order;
using Normero.POS;
using PhotoFinale.Tests.Base;
using PhotoFinale.Tests.Services;
using Xunit;

namespace PhotoFinale.Tests.Order
{
	/// <summary>
	/// File &gt; Order: the order wizard as MainForm starts it, for the photos chosen, with the dealer's
	/// definition, stores and order service at the services' stand-in.
	/// </summary>
	[Collection("NormeroServices")]
	public class OrderWizardTests : IDisposable, IClassFixture<DirectOrderServerFixture>
	{
		private readonly NormeroServicesFixture _services;
		private readonly DirectOrderServerFixture _orderServer;
		private readonly string _folder;
		private readonly string _dealerCode = "PFO" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
		private readonly OrderUser _user = new OrderUser();
		private OrderWizard _wizard;

		public OrderWizardTests(NormeroServicesFixture services, DirectOrderServerFixture orderServer)
		{
			_services = services;
			_orderServer = orderServer;
			_folder = TestPhotos.NewDirectory("wizard");
			OrderUser.StartProgramData(_folder);
		}

		public void Dispose()
		{
			Config.SetValue("Direct Order Enabled", false);
			Config.SetValue("InStore Ordering Interface Enabled", false);
			Config.SetValue("My EMail Address", "");
			_user.Dispose();
			if (_wizard != null)
				_wizard.Dispose();
		}

		private Wizard Wizard
		{
			get { return OrderUser.Field<Wizard>(_wizard, "wizard"); }
		}

		private WizardPage Page
		{
			get { return Wizard.SelectedPage; }
		}

		private WizardPage PageNamed(string name)
		{
			return OrderUser.Field<WizardPage>(_wizard, name);
		}

		/// <summary>
		/// MainForm's StartNewOrderWizard: the wizard for the chosen photos, shown; when modal, as
		/// MainForm shows it, a modal dialog that the user's handler for it goes through.
		/// </summary>
		private void StartWizard(bool modal, params string[] photos)
		{
			PhotoCollection chosen = new PhotoCollection();
			foreach (string photo in photos)
				chosen.Add(photo, false, true);
			_wizard = new OrderWizard("Photo Finale tests", _dealerCode, chosen, null);
			_wizard.OrderCDAllowed = true;
			if (modal)
			{
				_wizard.ShowDialog();
				return;
			}
			_wizard.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// Goes on as a guest, finds the dealer's store by ZIP code, keeps the photos and orders two
		/// 4x6 prints of each, up to the delivery page.
		/// </summary>
		private void ChoosePrints()
		{
			Assert.Same(PageNamed("pageIntroduction"), Page);
			OrderUser.Press(Wizard, "Next >");

			Assert.Same(PageNamed("pageLocatorFirst"), Page);
			OrderUser.Type(_wizard, "zipLocatorFirst", "62701");
			OrderUser.Press(Wizard, "Next >");

			Assert.Same(PageNamed("pageLocator"), Page);
			OrderUser.Field<SharpLibrary.WinControls.MultilineListBox>(_wizard, "storeLocatorList").SelectedIndex = 0;
			OrderUser.Press(Wizard, "Next >");

			Assert.Same(PageNamed("pageSelectPhotos"), Page);
			OrderUser.Press(Wizard, "Next >");

			Assert.Same(PageNamed("pageOrderPrints"), Page);
			OrderUser.Field<CheckBox>(_wizard, "express1double").Checked = true;
			OrderUser.Press(Wizard, "Next >");

			Assert.Same(PageNamed("pageAdditionalInformation"), Page);
			OrderUser.Press(Wizard, "Next >");

			Assert.Same(PageNamed("pageDeliveryMethod"), Page);
		}

		/// <summary>
		/// On the delivery page: pick the order up at the store found (the page's choice), or have it
		/// shipped to the billing address.
		/// </summary>
		private void ChooseDelivery(bool ship)
		{
			Assert.True(OrderUser.Field<RadioButton>(_wizard, "pickup").Checked);
			if (ship)
				OrderUser.Field<RadioButton>(_wizard, "ship").Checked = true;
			OrderUser.Press(Wizard, "Next >");
			Assert.Same(PageNamed("pageCustomerInformation"), Page);
		}

		private void TypeBillingAddress()
		{
			OrderUser.Type(_wizard, "billingFirstName", "Ann");
			OrderUser.Type(_wizard, "billingLastName", "Lee");
			OrderUser.Type(_wizard, "billingAddress", "1 Main Street");
			OrderUser.Type(_wizard, "billingCity", "Springfield");
			OrderUser.Type(_wizard, "billingState", "IL");
			OrderUser.Type(_wizard, "billingZip", "62701");
			OrderUser.Type(_wizard, "billingEMail", "ann@example.com");
			OrderUser.Type(_wizard, "billingPhone", "217-555-0101");
		}

		private XElement[] ServiceRows(string table)
		{
			string file = Path.Combine(_services.DataFolder, "server", "db", table + ".xml");
			if (!File.Exists(file))
				return new XElement[0];
			return XElement.Load(file).Elements().ToArray();
		}

		private int DealerId()
		{
			return (int)ClientAgent.Instance.RequestApplicationDefinition(_dealerCode, Brand.PhotoFinale).DealerKey;
		}

		/// <summary>
		/// The dealer's definition as the service makes it (payment before shipped orders only): an
		/// order picked up at the store needs no card and is kept at the service under its number.
		/// The busy windows that the wizard, the active modal dialog, shows on the way are gone.
		/// </summary>
		[Fact]
		public void PrintsOfTheChosenPhotosAreOrderedAtTheServiceForPickUp()
		{
			string beach = OrderUser.Jpeg(_folder, "beach.jpg", Color.SkyBlue);
			string garden = OrderUser.Jpeg(_folder, "garden.jpg", Color.ForestGreen);
			string confirmation = null;
			_user.OnDialog<OrderWizard>(wizard =>
			{
				OrderUser.Activate(wizard);
				ChoosePrints();
				ChooseDelivery(false);

				// An empty required field keeps the user on the page.
				TypeBillingAddress();
				OrderUser.Type(_wizard, "billingFirstName", "");
				OrderUser.Press(Wizard, "Next >");
				Assert.Same(PageNamed("pageCustomerInformation"), Page);
				Assert.Equal("Please enter your first name before completing this order.", _user.LastMessage);

				OrderUser.Type(_wizard, "billingFirstName", "Ann");
				OrderUser.Press(Wizard, "Next >");
				Assert.Same(PageNamed("pageOrderSummary"), Page);
				Assert.Equal(2, OrderUser.Field<ListView>(_wizard, "summary").Items.Count);

				OrderUser.Press(Wizard, "Next >");
				Assert.Same(PageNamed("pageOrderCompleted"), Page);
				confirmation = OrderUser.Field<TextBox>(_wizard, "orderNumberLabel").Text;
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is BusyProgressForm || form is BusyProgressImageForm);
				OrderUser.Press(Wizard, "Finish");
			});
			StartWizard(true, beach, garden);
			_user.Check();

			XElement order = ServiceRows("Order").Single(o => (string)o.Element("BillToLastName") == "Lee" && (string)o.Element("SourceApplication") == "Photo Finale tests");
			Assert.Equal(int.Parse(confirmation), (int)order.Element("idOrder"));
			Assert.False((bool)order.Element("ShipOrder"));
			Assert.Equal("Main Street Store", (string)order.Element("ShippingMethod"));
			Assert.Equal(4, (int)order.Element("PrintCount"));
			XElement[] lines = ServiceRows("OrderLineItem").Where(l => (int)l.Element("idOrder") == (int)order.Element("idOrder")).ToArray();
			Assert.Equal(2, lines.Length);
			Assert.All(lines, l => Assert.Equal(2, (int)l.Element("Quantity")));
			Assert.Equal(2, ServiceRows("OrderLineItemPhoto").Count(p => lines.Any(l => (int)l.Element("idOrderLineItem") == (int)p.Element("idOrderLineItem"))));
		}

		/// <summary>
		/// The in-store interface, set in Maintenance, leaves the start page's sign-in empty: the
		/// address saved at an earlier sign-in is not shown to the next customer.
		/// </summary>
		[Fact]
		public void TheInStoreInterfaceShowsNoSavedSignIn()
		{
			Config.SetValue("My EMail Address", "ann@example.com");
			Config.SetValue("InStore Ordering Interface Enabled", true);
			StartWizard(false, OrderUser.Jpeg(_folder, "beach.jpg", Color.SkyBlue));

			Assert.Equal("", OrderUser.Field<TextBox>(_wizard, "logonEMail").Text);
		}

		/// <summary>
		/// Gifts in two categories: when the user moves on to the second before the first one's
		/// thumbnails have come, those, coming last, are not shown for the second one's gifts.
		/// </summary>
		[Fact]
		public void AGiftCategorysThumbnailsComingLateLeaveTheNextOnesAlone()
		{
			ApplicationDefinition definition = OrderTestData.CreateDefinition(_dealerCode);
			ProductDataSet products = (ProductDataSet)definition.Products.DataSet;
			definition.Categories.AddCategoryRow(1, "Mugs");
			definition.Categories.AddCategoryRow(2, "Shirts");
			int[] categories = { 1, 1, 2 };
			for (int i = 0; i < categories.Length; i++)
			{
				ProductDataSet.ProductRow gift = products.Product.AddProductRow(10 + i, "Gift " + i, "", 9.99m, (int)ProductType.Template, 0, 0.5, 0f, 0f, 150, false, 0, 0);
				gift.SetidTemplateNull();
				products.ProductCategory.AddProductCategoryRow(10 + i, gift, categories[i]);
			}
			products.AcceptChanges();
			definition.Categories.DataSet.AcceptChanges();
			OrderTestData.CacheDefinition(definition);
			StartWizard(false, OrderUser.Jpeg(_folder, "beach.jpg", Color.SkyBlue));

			// The gifts page shows the first category and fetches its thumbnails.
			Wizard.SelectedPage = PageNamed("pageOrderGifts");
			Normero.PhotoFinale.Controls.DataListView categoryList = OrderUser.Field<Normero.PhotoFinale.Controls.DataListView>(_wizard, "categoryList");
			ListView giftList = OrderUser.Field<ListView>(_wizard, "giftList");
			CategoryDataSet.CategoryRow mugs = (CategoryDataSet.CategoryRow)categoryList.GetUserData(0);
			categoryList.Items[1].Selected = true;
			ImageList waiting = giftList.LargeImageList;
			Assert.True(OrderUser.WaitFor(() => giftList.LargeImageList != waiting && giftList.LargeImageList.Images.Count == 1, 30));

			// The mugs' thumbnails come last, as they may when the user is quick.
			typeof(OrderWizard).GetMethod("GiftDownload", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(_wizard, new object[] { mugs });

			Assert.Single(giftList.Items);
			Assert.Equal(1, giftList.LargeImageList.Images.Count);
		}

		/// <summary>
		/// A shipped order is paid first: the card, expiring next year, is declined at the service.
		/// </summary>
		[Fact]
		public void ADeclinedCardIsReportedAndTheOrderIsNotSent()
		{
			StartWizard(false, OrderUser.Jpeg(_folder, "beach.jpg", Color.SkyBlue));
			ChoosePrints();
			ChooseDelivery(true);

			TypeBillingAddress();
			OrderUser.Type(_wizard, "creditCardNumber", "4111111111111111");
			OrderUser.Type(_wizard, "ccv", "123");
			OrderUser.Choose(_wizard, "expirationYear", DateTime.Now.Year + 1);
			OrderUser.Press(Wizard, "Next >");
			Assert.Same(PageNamed("pageOrderSummary"), Page);
			string total = OrderUser.Field<Label>(_wizard, "total").Text.Trim();

			OrderUser.Press(Wizard, "Next >");

			Assert.Equal("We were unable to authorize this credit card for the amount of " + total + ".\r\n\r\nPlease verify your information is correct.", _user.LastMessage);
			Assert.Same(PageNamed("pageCustomerInformation"), Page);
			Assert.Equal("", OrderUser.Field<TextBox>(_wizard, "orderNumberLabel").Text);
			Assert.Contains(ServiceRows("Payment"), p => (string)p.Element("AccountNumber") == "************1111" && (string)p.Element("Result") == "Declined");
			Assert.DoesNotContain(ServiceRows("Order"), o => (int)o.Element("idDealer") == DealerId());
		}

		/// <summary>
		/// Direct order: set up in Maintenance to the in-store order server on this machine, the order
		/// goes to it, with the photos' files, instead of to the order service.
		/// </summary>
		[Fact]
		public void ADirectOrderGoesToTheInStoreOrderServerWithThePhotos()
		{
			ServiceDealer.PayAtPickUp(_services, _dealerCode);
			// Maintenance's OK.
			Config.SetValue("Direct Order Enabled", true);
			Config.SetValue("Direct Order Host", "localhost");
			Config.SetValue("Direct Order Port", _orderServer.Port);
			string beach = OrderUser.Jpeg(_folder, "beach.jpg", Color.SkyBlue);

			// MainForm's StartNewOrderWizard starts the wizard only when the server is ready.
			Assert.Equal(ServerStatus.Ready, Normero.PhotoFinale.DirectOrder.TestConnection());
			StartWizard(false, beach);
			ChoosePrints();
			ChooseDelivery(false);
			TypeBillingAddress();
			OrderUser.Press(Wizard, "Next >");
			OrderUser.Press(Wizard, "Next >");
			Assert.Same(PageNamed("pageOrderCompleted"), Page);
			string confirmation = OrderUser.Field<TextBox>(_wizard, "orderNumberLabel").Text;

			string folder = Path.Combine(_orderServer.DataFolder, "orders", confirmation);
			Normero.Lab.Entity.OrderDataSet order = new Normero.Lab.Entity.OrderDataSet();
			order.ReadXml(Path.Combine(folder, "order.tof"));
			Assert.Equal("Lee", order.Order[0].BillToLastName);
			Assert.Equal("Main Street Store", order.Order[0].ShippingMethod);
			Assert.Equal(2, order.OrderLineItem[0].Quantity);
			string sent = Path.Combine(folder, order.OrderLineItemPhoto[0].LocalFileName);
			Assert.Equal(File.ReadAllBytes(beach), File.ReadAllBytes(sent));
			Assert.DoesNotContain(ServiceRows("Order"), o => (int)o.Element("idDealer") == DealerId());
		}
	}
}
