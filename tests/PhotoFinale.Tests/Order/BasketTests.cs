using System;
using System.IO;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Order;
using Normero.PhotoFinale.Templating;
using Normero.POS;
using PhotoFinale.Tests.Templating;
using Xunit;

namespace PhotoFinale.Tests.Order
{
	public class BasketTests : IDisposable
	{
		private readonly string _storage;
		private readonly string _dealerCode;

		public BasketTests()
		{
			_storage = Path.Combine(Path.GetTempPath(), "pf-basket-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(_storage);
			Normero.Platform.My.FileSystem.StoragePath = _storage;

			// Each test has a dealer of its own, so definitions kept in memory do not carry over.
			_dealerCode = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
			OrderTestData.CacheDefinition(OrderTestData.CreateDefinition(_dealerCode));
		}

		public void Dispose()
		{
			Directory.Delete(_storage, true);
		}

		private Basket LoadBasket()
		{
			Basket basket = new Basket();
			basket.Load(_dealerCode, Brand.PhotoFinale);
			return basket;
		}

		private string PhotoPath(string name)
		{
			return Path.Combine(_storage, name);
		}

		[Fact]
		public void PrintsArePricedBySizeWithTierCreditsAndCoupon()
		{
			Basket basket = LoadBasket();
			// The member has 3 prepaid 5x7 prints.
			basket.User = OrderTestData.CreateMember(_dealerCode, OrderTestData.Print5x7, 3);
			ProductDataSet.ProductRow print4x6 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print4x6);
			ProductDataSet.ProductRow print5x7 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print5x7);

			// 12 4x6 prints reach the 10-print tier: 0.19 instead of 0.29 each.
			basket.Items.Add(print4x6, 12, PhotoPath("beach.jpg"));
			// 4 5x7 prints of two photos: 3 are paid by the credits, 1 at 0.99.
			basket.Items.Add(print5x7, 2, PhotoPath("beach.jpg"));
			basket.Items.Add(print5x7, 2, PhotoPath("garden.jpg"));

			Assert.Equal(16, basket.PrintCount);
			Assert.Equal(2, basket.UniquePrintCount);
			Assert.Equal(12 * 0.29m + 4 * 0.99m, basket.SubTotal);
			Assert.Equal(12 * 0.19m + 0.99m, basket.AdjustedSubTotal);

			basket.Coupons.Add(OrderTestData.CouponCode);

			Assert.Equal(12 * 0.19m + 0.99m - 2m, basket.AdjustedSubTotal);
			Assert.Equal(basket.SubTotal - basket.AdjustedSubTotal, basket.Discount);
			Assert.Equal(basket.AdjustedSubTotal, basket.Total);

			// The order made from the basket carries the prices, lines and coupon.
			OrderDataSet order = basket.CreateOrder(-1);
			Assert.Equal(basket.Total, order.Order[0].Total);
			Assert.Equal(3, order.OrderLineItem.Count);
			Assert.Equal(1, order.OrderCoupon.Count);
			Assert.Equal(16, order.Order[0].PrintCount);
			Assert.Equal(3, order.OrderLineItemPhoto.Count);
		}

		[Fact]
		public void AnUnknownCouponCodeIsRefused()
		{
			Basket basket = LoadBasket();
			ProductDataSet.ProductRow print4x6 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print4x6);
			basket.Items.Add(print4x6, 2, PhotoPath("beach.jpg"));

			Assert.Throws<ArgumentOutOfRangeException>(() => basket.Coupons.Add("NOSUCHCODE"));
			Assert.Equal(0, basket.Coupons.Count);
			Assert.Equal(2 * 0.29m, basket.Total);
		}

		[Fact]
		public void TaxFollowsTheShipToZipCodeRange()
		{
			Basket basket = LoadBasket();
			ProductDataSet.ProductRow print5x7 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print5x7);
			basket.Items.Add(print5x7, 4, PhotoPath("beach.jpg"));
			basket.ShipOrder = true;

			basket.ShipToAddress.ZipCode = "62701";
			Assert.Equal(4 * 0.99m * 0.0625m, basket.Tax);
			Assert.Equal(4 * 0.99m + basket.Tax, basket.Total);

			basket.ShipToAddress.ZipCode = "10001";
			Assert.Equal(0m, basket.Tax);
		}

		/// <summary>
		/// A quantity of zero in the order wizard's confirmation removes the product from the order:
		/// every item of it, whatever its photos, and no item of another product.
		/// </summary>
		[Fact]
		public void RemovingAProductFromTheOrderRemovesAllItsItems()
		{
			Basket basket = LoadBasket();
			ProductDataSet.ProductRow print4x6 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print4x6);
			ProductDataSet.ProductRow print5x7 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print5x7);
			basket.Items.Add(print5x7, 2, PhotoPath("beach.jpg"));
			basket.Items.Add(print5x7, 2, PhotoPath("garden.jpg"));
			basket.Items.Add(print4x6, 1, PhotoPath("garden.jpg"));

			new POSHelper(basket.ApplicationDefinition, basket).RemoveProductFromOrder(print5x7);

			Assert.Equal(1, basket.Items.Count);
			Assert.Equal(1, basket.PrintCount);
		}

		/// <summary>
		/// Write Order to CD: a photo already uploaded, with a border, is saved with its key in the
		/// border's photo place, as the order's lines know it.
		/// </summary>
		[Fact]
		public void ASavedOrderHasTheBorderedPhotosKeyInItsBorder()
		{
			Basket basket = LoadBasket();
			ProductDataSet.ProductRow print4x6 = basket.ApplicationDefinition.Products.FindByidProduct(OrderTestData.Print4x6);
			File.WriteAllBytes(PhotoPath("beach.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
			basket.Items.Add(print4x6, 1, PhotoPath("beach.jpg"));
			PhotoDataSet.PhotoRow photo = basket.PhotoData.Photo[0];
			photo.idFile = 7;
			using (TemplateView border = new TemplateView())
			{
				border.DisableUI = true;
				border.LoadTemplate(Path.Combine(TemplateViewTests.ProjectsDirectory, "Borders", "Simple Border_6x4_Landscape.xml"));
				border.Template.Page[0].ImageContent[0].Image.Value = photo.Filename;
				photo.Template = border.ToString();
			}

			PhotoDataSet saved = new PhotoDataSet();
			saved.ReadXml(Path.Combine(basket.Save(_storage), "photos.tof"));

			using (TemplateView border = new TemplateView())
			{
				border.DisableUI = true;
				border.FromString(saved.Photo[0].Template);
				Assert.Equal(photo.idPhoto.ToString(), border.Template.Page[0].ImageContent[0].Image.Value);
			}
		}
	}
}
