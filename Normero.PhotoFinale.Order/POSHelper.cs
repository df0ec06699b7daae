using System;
using System.Collections;
using System.Collections.Generic;

using Normero.POS;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Order
{
	public class POSHelper
	{
		protected ApplicationDefinition _appDef;
		protected Basket _basket;
		protected int _firstItemOnPage = 0;
		protected int _printPage = 0;
		protected string _orderConfirmationCode;
		protected bool _shipToBillingAddress = false;
		protected List<ProductInfo> _productInfoList;
		protected DateTime _orderDate = new DateTime(2004, 1, 1);

		public POSHelper(ApplicationDefinition appDef, Basket basket)
		{
			_appDef = appDef;
			_basket = basket;
		}

		public POSHelper(  ApplicationDefinition appDef)
		{
			_appDef = appDef;
		}

		public ApplicationDefinition AppDef { get { return _appDef; } }
		public Basket Basket { get { return _basket; } }

		public int GetAvailableMembershipCount()
		{
			int matches = 0;

			for (int i = 0; i < _appDef.MembershipPlans.Count; ++i)
			{
				if (_appDef.MembershipPlans[i].AllowPurchase)
				{
					++matches;
				}
			}
			return matches;
		}
		/// <summary>
		/// Counts purchasable plans plus non-purchasable plans tied to this coupon id.
		/// </summary>
		public int GetAvailableMembershipCount(int idCouponCode)
		{
			int matches = 0;

			for (int i = 0; i < _appDef.MembershipPlans.Count; ++i)
			{
				if (_appDef.MembershipPlans[i].AllowPurchase)
				{
					++matches;
				}
				else
				{
					if (_appDef.MembershipPlans[i].idCoupon == idCouponCode)
					{
						//^^^^ if the plan is for this coupon ID
						++matches;
					}
				}

			}
			return matches;
		}
		public int PublicMembershipCount
		{
			get
			{
				int matches = 0;

				for (int i = 0; i < _appDef.MembershipPlans.Count; ++i)
				{
					if (_appDef.MembershipPlans[i].AllowPurchase)
					{
						++matches;
					}
				}
				return matches;
			}
		}

		public int PublicPurchasePlanCount
		{
			get
			{
				int matches = 0;

				for (int i = 0; i < _appDef.PurchasePlans.Count; ++i)
				{
					if (_appDef.PurchasePlans[i].AllowPurchase)
					{
						++matches;
					}
				}
				return matches;
			}
		}

		public int GetCategoryProductCount(CategoryDataSet.CategoryRow category)
		{
			int matches = 0;
			for (int i = 0; i < _appDef.Products.Count; ++i)
			{
				bool isMatch = false;

				foreach (ProductDataSet.ProductCategoryRow productCategory in
					_appDef.Products[i].GetProductCategoryRows())
				{
					if (productCategory.idCategory == category.idCategory)
					{
						isMatch = true;
					}
				}
				if (isMatch)
				{
					matches++;
				}

			}
			return matches;
		}

		public ProductDataSet.ProductRow[] GetCategoryProductList(CategoryDataSet.CategoryRow category)
		{
			ProductDataSet.ProductRow[] matches;

			// The count and fill passes use the same match test; if they differed, the array could
			// be indexed past its end. No matches returns null, not an empty array.
			int count = GetCategoryProductCount(category);
			if (count == 0)
			{
				return null;
			}

			int matchIndex = 0;
			matches = new ProductDataSet.ProductRow[count];

			for (int i = 0; i < _appDef.Products.Count; ++i)
			{
				bool isMatch = false;

				foreach (ProductDataSet.ProductCategoryRow productCategory in
					_appDef.Products[i].GetProductCategoryRows())
				{
					if (productCategory.idCategory == category.idCategory)
					{
						isMatch = true;
					}
				}
				if (isMatch)
				{
					matches[matchIndex] = _appDef.Products[i];
					++matchIndex;
				}
			}
			return matches;
		}

		public int GetCategoryBorderCount(CategoryDataSet.CategoryRow category)
		{
			int matches = 0;
			for (int i = 0; i < _appDef.Borders.Count; ++i)
			{
				bool isMatch = false;

				foreach (BorderDataSet.BorderCategoryRow borderCategory in
					_appDef.Borders[i].GetBorderCategoryRows())
				{
					if (borderCategory.idCategory == category.idCategory)
					{
						isMatch = true;
					}
				}
				if (isMatch)
				{
					matches++;
				}

			}
			return matches;
		}

		public BorderDataSet.BorderRow[] GetCategoryBorderList(CategoryDataSet.CategoryRow category)
		{
			BorderDataSet.BorderRow[] matches;

			// Same count-then-fill rule as for products; null on no matches.
			int count = GetCategoryBorderCount(category);
			if (count == 0)
			{
				return null;
			}

			int matchIndex = 0;
			matches = new BorderDataSet.BorderRow[count];

			for (int i = 0; i < _appDef.Borders.Count; ++i)
			{
				bool isMatch = false;

				foreach (BorderDataSet.BorderCategoryRow borderCategory in
					_appDef.Borders[i].GetBorderCategoryRows())
				{
					if (borderCategory.idCategory == category.idCategory)
					{
						isMatch = true;
					}
				}
				if (isMatch)
				{
					matches[matchIndex] = _appDef.Borders[i];
					++matchIndex;
				}
			}
			return matches;
		}

		public bool IsPrintProduct(ProductDataSet.ProductRow product)
		{
			if (product.ProductType == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsGiftProduct(ProductDataSet.ProductRow product)
		{
			// Anything not of type 0, 3, 4 or 5 counts as a gift; type 0 is also what
			// IsPrintProduct accepts.
			if (   product.ProductType != 0 
				&& product.ProductType != 4
				&& product.ProductType != 5
				&& product.ProductType != 3)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// This reports how many products are for printing - normal prints
		/// </summary>
		public int PrintProductCount
		{
			get
			{
				int matches = 0;
				for (int i = 0; i < _appDef.Products.Count; ++i)
				{
					if (IsPrintProduct(_appDef.Products[i]))
					{
						matches++;
					}
				}
				return matches;
			}
		}

		public int AdvertisedDiscountCount
		{
			get 
			{
				int count = 0;
				// Advertised discounts are those with no coupon id.
				for (int i = 0; i < _basket.AvailableDiscounts.Length; ++i)
				{
					if (_basket.AvailableDiscounts[i].IsidCouponNull())
					{
						count++;
					}
				}
				return count;
			}
		}
		/// <summary>
		/// The index counts only advertised discounts, so valid values run from 0 to
		/// AdvertisedDiscountCount - 1; anything else returns null.
		/// </summary>
		public DiscountDataSet.DiscountRow GetAdvertisedDiscount(int discountIndex)
		{
			int count = 0;
			for (int i = 0; i < _basket.AvailableDiscounts.Length; ++i)
			{
				if (_basket.AvailableDiscounts[i].IsidCouponNull())
				{
					if (discountIndex == count)
					{
						return _basket.AvailableDiscounts[i];
					}
					count++;
				}
			}
			return null;
		}

		/// <summary>
		/// This reports how many products are for Greeting Cards, Gifts, - neither prints or CD
		/// </summary>
		public int GiftProductCount
		{
			get
			{
				int matches = 0;
				for (int i = 0; i < _appDef.Products.Count; ++i)
				{
					if (IsGiftProduct(_appDef.Products[i]))
					{
						matches++;
					}
				}
				return matches;
			}
		}

		public ProductDataSet.ProductRow GetExpressProduct(ExpressProduct expressProductIndex)
		{
			int count = 0;
			for (int i = 0; i < _appDef.Products.Count; ++i)
			{
				if (_appDef.Products[i].ExpressOrder)
				{
					if ((int)expressProductIndex == count)
					{
						return _appDef.Products[i];
					}
					count++;
				}
			}
			return null;
		}

		public ProductDataSet.ProductRow CDProduct
		{
			get
			{
				for (int i = 0; i < _appDef.Products.Count; ++i)
				{
					if (_appDef.Products[i].ProductType == (int)ProductType.Media)
					{
						return _appDef.Products[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// This reports how many products are express
		/// </summary>
		public int ExpressProductCount
		{
			get
			{
				int matches = 0;
				for (int i = 0; i < _appDef.Products.Count; ++i)
				{
					if (_appDef.Products[i].ExpressOrder)
					{
						matches++;
					}
				}
				return matches;
			}
		}

		/// <summary>
		/// Replaces rather than adds: existing items for this product and each photo are removed
		/// first, so a repeated call does not stack quantities. A quantity of zero or less only
		/// removes them.
		/// </summary>
		public void SetExpressOrderItemQuantity(
			ExpressProduct expressProduct, int quantity,
			string[] selectedPhotos)			
		{
			//^^^^^^^^^^^^^^^^^^^^^^^^
			// this is called by the Home screen handler ProccessExpressOrders to add express
			// order products to the basket

			ProductDataSet.ProductRow product;

			// The index counts only ExpressOrder products in catalogue order; an index past the
			// last one yields null.
			product = GetExpressProduct(expressProduct);
			for (int i = 0; i < selectedPhotos.Length; i++)
			{
				//^^^^^^^^ process each photos selected into the order
				string photo;
				photo = selectedPhotos[i];
				//^^^^^^^^^^^ photo for preview screen displays

				// If we've already added this product before and this photo, remove the old order items
				//  before overwritting
				BasketItem item;
				item = _basket.FindBasketItem(product, new string[] {photo});
				if (item != null)
				{
					_basket.Items.Remove(item);
				}
			}
			if (quantity > 0)
			{

				for (int i = 0; i < selectedPhotos.Length; i++)
				{
					//^^^^^^^^^^^^^^^^ for each photo, put the quantity into the order
					string photo;
					photo = selectedPhotos[i];
					_basket.Items.Add(product, quantity, photo);
					//^^^^^^^^^^^^^^^^^^ make the basket item and put it in the basket list

					photo = selectedPhotos[i];
				}
			}
		}

		/// <summary>
		/// This uses the Basket to adjust the quantity in the order to a minimum, maximum,
		/// or leave it the same.
		/// </summary>
		/// <param name="expressProduct">e.g. First</param>
		/// <param name="minimumQuantity">e.g. 2</param>
		/// <param name="maximumQuantity">e.g. 5</param>
		public void SetExpressOrderItemQuantityRange(
			ExpressProduct expressProduct, 
			int minimumQuantity, int maximumQuantity,
			string[] selectedPhotos)			
		{
			ProductDataSet.ProductRow product;

			product = GetExpressProduct(expressProduct);
			for (int i = 0; i < selectedPhotos.Length; i++)
			{
				string photo;
				photo = selectedPhotos[i];

				// search for the item with this product and the current photo
				BasketItem item;
				item = _basket.FindBasketItem(product, new string[] { photo });
				if (item != null)
				{
					// If we found an order item with our product, adjust quantities as appropriate.
					if (item.Quantity < minimumQuantity)
					{
						item.Quantity = minimumQuantity;
					}
					if (item.Quantity > maximumQuantity)
					{
						item.Quantity = maximumQuantity;
					}
				}
			}
		}

		/// <summary>
		/// This creates a List of all the BasketItems containing all the prints in the order
		/// that use the specified photo
		/// </summary>
		public List<BasketItem> GetPrintOrderItems(string photoPath)
		{
			List<BasketItem> items = new List<BasketItem>();

			// Only the first photo of each print item is compared with photoPath.
			foreach (BasketItem item in _basket.Items)
			{
				if (item.Product != null && IsPrintProduct(item.Product))
				{
					if (item.Photos[0].Filename == photoPath)
					{
						items.Add(item);
					}
				}
			}
			return items;
		}

		public long OrderPhotosUploadSize
		{
			// Compute the user's upload size for billing (files only)
			// We need to check the actual file size because there may be formatting optimizations (downsizing)
			// taking place at uploading time.
			get
			{
				// Any exception is logged and the size summed so far is returned, so a missing
				// file yields a partial total rather than a failure.
				long size = 0;

				bool downsizeOptimization = true;
				try
				{
					if (_appDef.Data.DownsizeOption == (int)DownsizeOption.Never)
					{
						// don't downsize - use real upload size
						downsizeOptimization = false;
					}
					// NoMedia disables downsizing only when a CD item is in the basket;
					// otherwise the predicted sizes are used.
					if (   _appDef.Data.DownsizeOption == (int)DownsizeOption.NoMedia 
						&& this.OrderContainsCD)
					{
						// don't downsize - order contains a CD
						downsizeOptimization = false;
					}

					// iterate through order's unique photos
					List<string> photoPaths = GetOrderPhotoPaths();
					foreach (string photoPath in photoPaths)
					{
						System.IO.FileInfo fileInfo;
						fileInfo = new System.IO.FileInfo(photoPath);
						if (!downsizeOptimization)
						{
							size += fileInfo.Length;
						}
						else
						{
							size += GetOrderPhotoFileSize(fileInfo);
						}
					}
				}
				catch (Exception e)
				{
					Log.Exception(e);
				}
				return size;
			}
		}

		/// <summary>
		/// This calculates an orders size for one photo used within it
		/// </summary>
		public long GetOrderPhotoFileSize(FileInfo fileInfo)
		{
			//^^^^^^^^^^^^^^^^^^^^^^^^^^^ this is code used to generate the data file for best size calcs

			DownsamplePhotoResult result;

			result = ProcessPhotoForDownsampling(fileInfo, false, null);
			return result.Size;
		}

		/// <summary>
		/// Like PhotoManager's method of the same name.  This one also considers that there
		/// may be Photos in the order that don't have to be upsampled at all
		/// </summary>		
		public DownsamplePhotoResult ProcessPhotoForDownsampling(
			FileInfo fileInfo, bool applyDownsampling, string optimizedUploadFolder)
		{
			DownsamplePhotoResult result = new DownsamplePhotoResult();

			//^^^^^^ run the resize code to find the photo's size with optimization

			Size originalResolution = new Size(0, 0);
			const int MAX_DPI = 99999;
			int dpi = MAX_DPI;

			List<BasketItem> items = GetBasketItemsUsingPhoto(fileInfo.FullName);
			foreach (BasketItem item in items)
			{
				Size imageSize = Poly.GetImageSize(fileInfo.FullName);

				// Ratio of image pixels to product inches per side; the smaller side governs.
				// Example: a 3000x2000 image on a 6x4 product gives 500 and 500, so 500.
				float widthRatio = imageSize.Width / item.Product.Width;
				float heightRatio = imageSize.Height / item.Product.Height;

				int thisDpi = (int)(Math.Min(widthRatio, heightRatio));
				// Keeps the item with the lowest ratio, i.e. the one needing the most pixels per
				// inch, and sizes the target from that item. Duplicate items in the list cannot
				// change the minimum.
				if (thisDpi < dpi)
				{
					//^^^^^^^^^ past a limit and now we've used the item of highest resolution
					dpi = thisDpi;

					//^^^^^^^^^^^^^^^^^^^^^^^^^ the sizes to resample to - for best quality
					if (imageSize.Width > imageSize.Height)
					{
						originalResolution.Width = (int)(300 * item.Product.Width);
						originalResolution.Height = (int)(300 * item.Product.Height);
					}
					else
					{
						// dealing with a rotated photo
						originalResolution.Width = (int)(300 * item.Product.Height);
						originalResolution.Height = (int)(300 * item.Product.Width);
						
						
					}
				}
			}

			// If no basket item uses the photo, dpi stays at MAX_DPI, so this branch runs with a
			// 0x0 target and Size becomes 0. At 300 or below the original file is used unchanged.
			if (dpi > 300)
			{
				// This photo has been downsized due to our upload optimization.
				//
				// We'll predict the downsized photo size instead of running the
				// downsizing for each file.
				//
				// This optimization slightly under-estimates the byte count.  We chose it
				// because it's thousands of times faster to calculate.
				// This estimate was created after-the-fact by calculating
				// Sum(downsized photo size) / sum(pixel count).  See File/Downsize.xls
				result.Size = (long)((originalResolution.Width * originalResolution.Height) / 4.73F);

				// The folder is concatenated directly, so it must end with a separator, as the one
				// from CreateOptimizedUploadFolder does. With a null folder the path is just the
				// file name.
				result.Path = optimizedUploadFolder + fileInfo.Name;
				// Only when applyDownsampling is true does a file get written; the size estimate
				// is produced either way.
				if (applyDownsampling)
				{
					Poly.ConvertAndResize(fileInfo.FullName, result.Path, originalResolution, (short)92);
				}
			}
			else
			{
				result.Size = fileInfo.Length;
				result.Path = fileInfo.FullName;
			}
			return result;
		}

		/// <summary>
		/// Returns true if the order contains a CD
		/// </summary>		
		public bool OrderContainsCD
		{
			get
			{
				foreach (BasketItem item in _basket.Items)
				{
					if (item.Product != null && item.Product.ProductType == (int)ProductType.Media)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// When outputting files with downsizing optimization, the order contains some new photos.  This
		/// method changes the pointers in the BasketItem accordingly
		/// </summary>
		public void ReplacePhotoUsedInBasketItem(
			string oldPhotoPath, string newPhotoPath, BasketItem basketItem)
		{
			// Items with no Product or no photos are left unchanged; every photo slot equal to
			// oldPhotoPath is rewritten.
			if (basketItem.Product == null|| basketItem.Photos.Count == 0)
			{
				// this is a gft or card - not a print product - return
				return;
			}

			//^^^^^^^^^ iterate through items in batch looking for a match on the photo
			for (int i = 0; i < basketItem.Photos.Count; i++)
			{
				if (basketItem.Photos[i].Filename == oldPhotoPath)
				{
					basketItem.Photos[i].Filename = newPhotoPath;
				}
			}
		}

		/// <summary>
		/// Generate a list of BasketItems that have a product and whose photos
		/// include the specified photo.
		/// </summary>		
		public List<BasketItem> GetBasketItemsUsingPhoto(string photoPath)
		{
			List<BasketItem> items = new List<BasketItem>();

			// An item listing the same photo twice is added twice.
			foreach (BasketItem item in _basket.Items)
			{
				if (item.Product != null && item.Photos.Count != 0)
				{
					// Could be any photo in the batch that matches
					for (int i = 0; i < item.Photos.Count; i++)
					{
						if (item.Photos[i].Filename == photoPath)
						{
							items.Add(item);
						}
					}
				}
			}
			return items;
		}

		/// <summary>
		/// Create a temporary folder, "optimize upload" is used to store files which are
		/// upsized if the BasketItems specify.  Files not upsized use the source
		/// file direct.  Make sure this folder is empty for the current session.
		/// </summary>
		public string CreateOptimizedUploadFolder()
		{
			string path;

			path = Path.GetTempPath();
			path += @"optimize upload\";
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			// Deletion failures are swallowed, so the returned folder may still hold files from an
			// earlier session. The path always ends with a backslash.
			try
			{
				// Make sure files from a previous aren't there
				// With Queue Pictures, this often generates an error ("File in use") because 
				// the files are transmitted before a prior failed session is cleaned up
				//
				//  So, just trap the exceptions here.

				IOUtil.DeleteDirectoryContentsOnly(path, DeleteDirectoryOptions.DeleteSubdirectories 
					| DeleteDirectoryOptions.DeleteAllFiles);
			}
			catch
			{
			}
			return path;
		}

		/// <summary>
		/// Create a list of paths to the photos used in the batch.  The list won't contain
		/// multiple instances of each path; it contains one per path found in the batch.
		/// </summary>		
		public List<string> GetOrderPhotoPaths()
		{
			// Comparison is ordinal and case-sensitive, so paths differing only in case are kept
			// separately. Items without a Product are skipped.
			List<string> list = new List<string>();

			foreach (BasketItem item in _basket.Items)
			{
				if (item.Product != null)
				{
					for (int i = 0; i < item.Photos.Count; i++)
					{
						if (list.IndexOf(item.Photos[i].Filename) < 0)
						{
							list.Add(item.Photos[i].Filename);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Number of prints in the order
		/// </summary>
		public int OrderPrintCount
		{
			get
			{
				int count = 0;
				foreach (BasketItem item in _basket.Items)
				{
					if (item.Product != null && IsPrintProduct(item.Product))
					{
						count += item.Quantity;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Total quantity of all items in the basket
		/// </summary>
		public int OrderQuantityCount
		{
			get
			{
				int count = 0;
				foreach (BasketItem item in _basket.Items)
				{
					count += item.Quantity;
				}
				return count;
			}
		}

		/// <summary>
		/// Returns true if the specified Product is in the basket
		/// </summary>
		public bool IsProductInBasket(ProductDataSet.ProductRow product)
		{
			foreach (BasketItem item in _basket.Items)
			{
				if (item.Product != null && item.Product.idProduct == product.idProduct)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes the items with the specified Product from the basket
		/// </summary>
		public void RemoveProductFromOrder(ProductDataSet.ProductRow product)
		{
			List<BasketItem> matchingItems = new List<BasketItem>();
			foreach (BasketItem item in _basket.Items)
			{
				if (item.Product != null && item.Product.idProduct == product.idProduct)
				{
					matchingItems.Add(item);
				}
			}
			foreach (BasketItem item in matchingItems)
			{
				_basket.Items.Remove(item);
			}
		}

		public bool IsLowResPhoto(ProductDataSet.ProductRow product, int widthPixels, int heightPixels)
		{
			float dpi;

			dpi = GetDpi(product, widthPixels, heightPixels);
			if (dpi < product.RecommendedDpi)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Among print products the photo can serve at or above RecommendedDpi, picks the one with
		/// the lowest resulting dpi, which is the largest such print. Ties keep the earlier
		/// product; returns null if none qualifies.
		/// </summary>
		public virtual ProductDataSet.ProductRow LargestRecommendedProduct(
			int widthPixels, int heightPixels)
		{
			ProductDataSet.ProductRow bestProduct = null;
			float maxDpi = 0;
			float lowestLargestRecommendedDpi = 999999;

			if (_appDef.Products.Count < 1)
			{
				// This can occur when the website has registered back date and doesn't use
				// order forms.  When that occurs, _appDef.Products is empty because the 
				// ProductDataSource is generated when an order instance is started.
				return null;
			}

			for (int i = 0; i < _appDef.Products.Count; ++i)
			{
				ProductDataSet.ProductRow product;

				//^^^^^^^^^ finds a product with the lowest recommended DPI that beats the max DPI for this image
				product = _appDef.Products[i];
				if (IsPrintProduct(_appDef.Products[i]))
				{
					float dpi;

					//^^^^^^^^^^^^^^^^^^ big image so we only process sizes that contain the max
					dpi = GetDpi(product, widthPixels, heightPixels);
					if (dpi > maxDpi)
					{
						maxDpi = dpi;
					}

					if (dpi >= product.RecommendedDpi)
					{
						//^^^^^^^^^^^^^^^^^^^^^ The photo can create this product without pixelization
						if (dpi < lowestLargestRecommendedDpi)
						{
							//^^^^^^^^^^^^^^^^^^^^^^ cheaper product found
							lowestLargestRecommendedDpi = dpi;
							bestProduct = product;
						}
					}
				}
			}
			return bestProduct;
		}

		protected float GetDpi(ProductDataSet.ProductRow product, int widthPixels, int heightPixels)
		{
			int matchedHi;
			int matchedLo;

			// Pixels and inches are both sorted long side to long side, so the result does not
			// depend on orientation. Example: 2000x3000 pixels on a 4x6 product gives min(3000/6,
			// 2000/4) = 500.
			matchedHi = (int)Math.Max(widthPixels, heightPixels);
			matchedLo = (int)Math.Min(widthPixels, heightPixels);

			float widthInches;
			float heightInches;

			widthInches = Math.Max(product.Width, product.Height);
			heightInches = Math.Min(product.Width, product.Height);

			// A product with a zero dimension reports 0 dpi, so IsLowResPhoto treats it as low
			// resolution unless RecommendedDpi is zero or below.
			if (widthInches == 0 || heightInches == 0)
			{
				return 0;
			}


			float widthDPI;
			float heightDPI;

			widthDPI = matchedHi / widthInches;
			heightDPI = matchedLo / heightInches;

			float dpi;

			dpi = Math.Min(widthDPI, heightDPI);
			return (float)dpi;
		}

		public void BasketItemIncrementQuantity(ProductDataSet.ProductRow product,
			int additionalQuantity, List<string> photoPaths, Template template)
		{
			// Matching uses the product and the full photo array, so the same photos in a
			// different set form a new item.
			BasketItem existingItem = _basket.FindBasketItem(product, photoPaths.ToArray());
			if (existingItem != null)
			{
				existingItem.Quantity += additionalQuantity;
			}
			else
			{
				_basket.Items.Add(product, additionalQuantity, photoPaths.ToArray(), template);
			}
		}

		public static bool AttributeExists(ProductDataSet.ProductRow product, ProductAttribute attribute)
		{
			foreach (ProductDataSet.ProductAttributeRow attributeRow in product.GetProductAttributeRows())
			{
				if (attributeRow.AttributeValue == (int)attribute)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Creates an array of ProductInfo objects - one element per Product supported
		/// </summary>
		public List<ProductInfo> ProductInfoList
		{
			get
			{
				// Built once and cached; later changes to _appDef.Products are not reflected. Only
				// print products are included, so FindProductInfo returns null for any other
				// product id.
				if ( _productInfoList != null)
				{
					// We've already generated this list
					return _productInfoList;
				}

				_productInfoList = new List<ProductInfo>();

				for (int i = 0; i < _appDef.Products.Count; ++i)
				{
					ProductDataSet.ProductRow product;

					product = _appDef.Products[i];
					if (IsPrintProduct(product))
					{
						_productInfoList.Add(new ProductInfo(product));
					}
				}
				return _productInfoList;
			}
		}

		public ProductInfo FindProductInfo(int productId)
		{
			foreach (ProductInfo productInfo in ProductInfoList)
			{
				if (productId == productInfo.Product.idProduct)
				{
					return productInfo;
				}
			}
			return null;
		}

		/// <summary>
		/// This compensates for the double prints products if they're applicable
		/// </summary>
		public void AdjustOrderForDoublePrints(string[] photos)
		{
			//^^^^^^^^^^^^^^^^^^^^^^^^
			// adjusts the quantities for double prints if the coupons are in effect.  this is called
			// from the home screen handler after adding the "express product adjustments" to their basket.  
			// we have to cap the quantities if they're in the coupons - otherwise we produce an 
			// improper order.
			if (_basket.Coupons.Contains(DoublePrintCoupons.ExpressProduct1))
			{
				//^^^^^^^ we have a double print coupon.  " we have to cap the quantity as a
				// minimum of 2 for that coupon - it has qty of 2 that can't be changed
				SetExpressOrderItemQuantityRange(ExpressProduct.First, 2, 10, photos);
			}
			if (_basket.Coupons.Contains(DoublePrintCoupons.ExpressProduct2))
			{
				SetExpressOrderItemQuantityRange(ExpressProduct.Second, 2, 10, photos);
			}
			if (_basket.Coupons.Contains(DoublePrintCoupons.ExpressProduct3))
			{
				SetExpressOrderItemQuantityRange(ExpressProduct.Third, 2, 10, photos);
			}
		}

		public TemplateDataSet.TemplateRow GetTemplate(string nameAndDescription)
		{

			//^^^^^^^^^^^^^^^^^^^^^^^^  the convenience function returns the template with the name
			// as specified
			foreach (TemplateDataSet.TemplateRow template in _appDef.Templates)
			{
				//^^^^^^^^^^^^^ do a packed comparison for std-type application
				string matchName = template.Name + " " + template.Description;

				if (nameAndDescription == matchName)
				{
					return template;
				}
			}
			return null;
		}

		public void TraceRemoteTemplates()
		{
			string line;
			foreach (TemplateDataSet.TemplateRow template in _appDef.Templates)
			{
				line = template.Name + " " + template.Description;

				Log.Trace("Remote template: " + line);
			}
		}
		public TemplateDataSet.TemplateRow GetTemplate(int id)
		{
			//^^^^^^^^^^^^^^^^^^^^^^^^  the convenience function returns the template with the id
			// as specified
			foreach (TemplateDataSet.TemplateRow template in _appDef.Templates)
			{
				if (template.idTemplate == id)
				{
					return template;
				}
			}
			return null;
		}

		public ArrayList GiftCategoryList
		{
			//^^^^^^^^^^^^^^^^^^^^^^^^^^^^  the HTML grid in Gift Categories screen shows a separate column
			// per category.  This function identifies the categories used that were defined in Stockettes
			get
			{
				ArrayList list = new ArrayList();

				foreach (CategoryDataSet.CategoryRow category in _appDef.Categories)
				{
					//^^^^^^^^^^ match it against products to find if it's a gift category

					bool match = false;

					// Once a category is added, the loops stop, so each category appears at most
					// once.
					foreach (ProductDataSet.ProductRow product in _appDef.Products)
					{

						if (IsGiftProduct(product))
						{

							foreach (ProductDataSet.ProductCategoryRow productCategory in product.GetProductCategoryRows())
							{
								if (productCategory.idCategory == category.idCategory)
								{ 
									//^^^^^^^^^^^^^^^^^^^ it's a gift category and hasn't been added already
									if (!list.Contains(category.idCategory))
									{
										//^^^^^^^^^^^^^^^^^^^^  add one entry per category instead of product
										list.Add(category);
										match = true;
										break;
									}
								}

								//^^^^^^ while there are more cats in this product, and we don't have a match already
								if (match)
								{
									break;
								}
							}
						}

						//^^^^^^ while there are more products in the  app, and we haven't got a match for the category
						if (match)
						{
							break;
						}

					}
				}
				return list;
			}
		}

		public ArrayList BorderCategoryList
		{
			//^^^^^^^^^^^^^^^^^^^^^^^^^^^^  the HTML grid in Gift Categories screen shows a separate column
			// per category.  This function identifies the categories used that were defined in Stockettes
			get
			{
				ArrayList list = new ArrayList();

				foreach (CategoryDataSet.CategoryRow category in _appDef.Categories)
				{
					//^^^^^^^^^^ match it against borders to find if it's a border category

					bool match = false;

					foreach (BorderDataSet.BorderRow border in _appDef.Borders)
					{
						foreach (BorderDataSet.BorderCategoryRow productBorder in border.GetBorderCategoryRows())
						{
							if (productBorder.idCategory == category.idCategory)
							{ 
								//^^^^^^^^^^^^^^^^^^^ it's a border category and hasn't been added already
								if (!list.Contains(category.idCategory))
								{
									//^^^^^^^^^^^^^^^^^^^^  add one entry per category instead of border
									list.Add(category);
									match = true;
									break;
								}
							}

							//^^^^^^ while there are more cats in this border
							if (match)
							{
								break;
							}
						}

						//^^^^^^ while there are more borders, and we haven't got a match for the category
						if (match)
						{
							break;
						}

					}
				}
				return list;
			}
		}

	}

	public class ProductInfo
	{
		public ProductDataSet.ProductRow Product;
		public ProductAttribute Finish;

		public ProductInfo(ProductDataSet.ProductRow product)
		{
			this.Product = product;

			// Set up print finish - -	
			if (POSHelper.AttributeExists(product, ProductAttribute.Glossy))
			{
				Finish = ProductAttribute.Glossy;
				return;
			}
			if (POSHelper.AttributeExists(product, ProductAttribute.Matte))
			{
				Finish = ProductAttribute.Matte;
				return;
			}
			if (POSHelper.AttributeExists(product, ProductAttribute.Pearl))
			{
				Finish = ProductAttribute.Pearl;
				return;
			}
			if (POSHelper.AttributeExists(product, ProductAttribute.Suede))
			{
				Finish = ProductAttribute.Suede;
				return;
			}
			if (POSHelper.AttributeExists(product, ProductAttribute.Linen))
			{
				Finish = ProductAttribute.Linen;
				return;
			}
			if (POSHelper.AttributeExists(product, ProductAttribute.Silk))
			{
				Finish = ProductAttribute.Silk;
				return;
			}
		}
	}
	/// <summary>
	/// What is returned from ProcessPhotoForDownsampling
	/// </summary>
	public class DownsamplePhotoResult
	{
		public long Size;
		public string Path;
	}

	/// <summary>
	/// Identifiers used in stockette coupons logic.
	/// </summary>	
	public class DoublePrintCoupons
	{
		public const string ExpressProduct1 = "freeset";
		public const string ExpressProduct2 = "freeset2";
		public const string ExpressProduct3 = "freeset3";
	}
}
