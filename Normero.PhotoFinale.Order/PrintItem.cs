/*
 * A WinForms control that lists one photo's print products, each row showing a quantity spinner,
 * the product name and price, and a discounted price when the basket gives one. Spinner changes
 * write to the basket: a value above zero adds the product for this photo's file, and zero removes
 * the matching item. Basket add, change and remove events for this file write back into the
 * spinners, so both sides stay in step. The spinners have no window of their own, so this control
 * paints them and passes mouse presses to them, with a timer repeating a held press. The
 * initialized flag keeps the constructor's starting values from being written back to the basket.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// Summary description for PrintItem.
	/// </summary>
	public class PrintItem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Vertical spacing between product rows, used for spinner placement, painted text and the
		/// extra panel height added per row beyond six.
		/// </summary>
		private const int LineHeight = 22;
		private const int BarYHeight = 3;

		private const int FilenameXPosition = 11;
		private const int FilenameYPosition = 110;
		private const int FilenameWidth = 100;
		private const int FilenameHeight = 15;

		private const int BorderLinkXPosition = 11;
		private const int BorderLinkYPosition = 134;
		private const int BorderLinkWidth = 90;
		private const int BorderLinkHeight = 16;

		private const int WarningXPosition = 7;
		private const int WarningYPosition = 158;
		private const int WarningWidth = 103;
		private const int WarningHeight = 50;

		private const int QuantityLabelXPosition = 121;

		private const int TableHeaderYPosition = 10;

		private const int ProductLabelXPosition = 175;

		private const int QuantityXPosition = 122;
		private const int QuantityWidth = 42;
		private const int QuantityHeight = 19;

		private const int NameXPosition = 175;
		private const int NameWidth = 128;
		private const int NameHeight = 16;
		
		private const int ThumbXPosition = 12;
		private const int ThumbYPosition = 25;
		private const int ThumbWidth = 94;
		private const int ThumbHeight = 80;
		
		private const int PriceXPosition = 342;
		private const int DiscountPriceXPosition = 392;
		private const int PriceWidth = 51;
		private const int PriceHeight = 16;

		/// <summary>
		/// Painted text rows start here and are drawn 4 pixels lower; spinners use
		/// QuantityListYPosition instead, so on row 2 a spinner sits at 32+44=76 and its text at
		/// 30+44+4=78.
		/// </summary>
		private const int ProductListYPosition = 30;
		private const int QuantityListYPosition = 32;

		/// <summary>
		/// Height for up to six rows; each further row adds LineHeight, so nine rows give
		/// 208+3*22=274.
		/// </summary>
		private const int MinimumPanelHeight = 208;
		
		/// <summary>
		/// Static, so it is shared by every PrintItem; while true, spinner and basket events update
		/// values but skip the repaint.
		/// </summary>
		public static bool RefreshDisabled = false;
		
		private POS.ApplicationDefinition _appDef;
		private POS.Basket _basket;
		private POSHelper posHelper;
		protected PhotoInfo photoInfo;
		protected Bitmap image;
		/// <summary>
		/// Maps idProduct to its spinner, holding only products that pass the print-product check
		/// and have a non-blank name.
		/// </summary>
		protected Hashtable productList;
		/// <summary>
		/// Set only when the constructor finishes without an exception; until then
		/// quantity_ValueChanged ignores changes.
		/// </summary>
		protected bool initialized;
		/// <summary>
		/// Auto-repeat timer for a held spinner press; null whenever no press is active.
		/// </summary>
		protected Timer timer;

		public PrintItem( POS.ApplicationDefinition appDef, POS.Basket basket, PhotoInfo photoInfo )
		{
			try
			{
                // The control paints everything itself, spinners included, into a double buffer to
                // avoid flicker.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			
				_appDef = appDef;
				_basket = basket;
				_basket.BasketItemAdded += new Normero.POS.BasketItemAddedEventHandler(_basket_BasketItemAdded);
				_basket.BasketItemChanged += new Normero.POS.BasketItemChangedEventHandler(_basket_BasketItemChanged);
				_basket.BasketItemRemoved += new Normero.POS.BasketItemRemovedEventHandler(_basket_BasketItemRemoved);

				this.photoInfo = photoInfo;

				productList = new Hashtable( _appDef.Products.Count );

				posHelper = new POSHelper( _appDef, _basket );

				int rows = 0;
		
				// This filter and order must match the loop in PrintItem_Paint, because both
				// derive a row's y from its count of kept products.
				for( int i = 0; i < _appDef.Products.Count; i++ )
				{
					if( _appDef.Products[i] == null )
						continue;

					if( !posHelper.IsPrintProduct( _appDef.Products[i] ) ||	_appDef.Products[i].Name.Trim() == "" )
						continue;

					int y = QuantityListYPosition + rows * LineHeight;

					WindowlessNumericUpDown quantity = null;

					quantity = new WindowlessNumericUpDown();
					quantity.Location = new Point( QuantityXPosition, y );
					quantity.Maximum = 999;
					quantity.Size = new Size( QuantityWidth, QuantityHeight );
					quantity.ValueChanged += new EventHandler(quantity_ValueChanged);
					// The product id is stored as text in Name; quantity_ValueChanged parses it
					// back with Convert.ToInt32.
					quantity.Name = _appDef.Products[i].idProduct.ToString();
					quantity.Parent =  this;
					
					// An existing basket item for this product and this photo's full path seeds
					// the spinner; because initialized is still false, this does not write back to
					// the basket.
					POS.BasketItem basketRow = basket.FindBasketItem( _appDef.Products[i], new string[] { photoInfo.FileInfo.FullName } );
					if( basketRow != null )
					{
						quantity.Value = (decimal)basketRow.Quantity;
					}
					
					// A repeated idProduct makes Hashtable.Add throw; the catch below logs it and
					// initialized stays false.
					productList.Add(_appDef.Products[i].idProduct, quantity );

					rows++;
				}

				// Only rows past the sixth enlarge the control, and Math.Max keeps fewer rows from
				// shrinking it below the minimum.
				int additionalLines = Math.Max( rows - 6, 0 );

				this.Height = MinimumPanelHeight + (additionalLines*LineHeight);
			
				initialized = true;
			}
			catch( Exception ex )
			{
				// On failure the rows built so far remain, but quantity changes are ignored
				// because initialized was never set.
				Utility.Log.Exception( ex );
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The cached thumbnail and any running repeat timer are released only on an explicit
			// dispose.
			if( disposing )
			{
				if( image != null )
				{
					image.Dispose();
				}
				if( timer != null )
				{
					timer.Dispose();
					timer = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PrintItem
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Name = "PrintItem";
			this.Size = new System.Drawing.Size(449, 174);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PrintItem_MouseUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PrintItem_MouseDown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PrintItem_Paint);

		}
		#endregion

		#region Event Handlers

		private void quantity_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Skips the values assigned while the constructor loads existing basket
				// quantities.
				if( !initialized )
					return;

				WindowlessNumericUpDown quantity = (WindowlessNumericUpDown)sender;
				
				int id = Convert.ToInt32(quantity.Name);
				
				Normero.Lab.Entity.ProductDataSet.ProductRow product = _appDef.Products.FindByidProduct( id );

				// A positive value is passed to the basket with this photo's path; zero removes
				// the matching item if one exists.
				if( quantity.Value > 0 )
				{
					_basket.Items.Add( product, (int)quantity.Value, photoInfo.FileInfo.FullName );
				}
                else
                {
                    POS.BasketItem basketRow = _basket.FindBasketItem( product, new string[] { photoInfo.FileInfo.FullName } );
                    if( basketRow != null )
                    {
                        _basket.Items.Remove( basketRow );
                    }
                }

				if( !RefreshDisabled )
				{
					this.Refresh();
				}

			}
			catch( Exception error )
			{
				Utility.Log.Exception( "PrintItem, quantity_ValueChanged: " + error.ToString() );
			}
		}

		private void PrintItem_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The fonts are created on each paint and released in the finally block, even when
			// drawing fails.
			Font handFont = null;
			Font smallFont = null;
			Font descFont = null;
			Font linkFont = null;
			// Set when any row is too low-resolution for its product; it triggers the warning text
			// under the thumbnail.
			bool unoriginal = false;
			bool isDiscounted = false;

			try
			{

				int rows = 0;

				handFont = new Font( "Arial", 10 );
				smallFont = new Font( "Arial", 8 );
				descFont = new Font( "Arial", 10, FontStyle.Bold );
				linkFont = new Font( "Arial", 8, FontStyle.Underline );

				//paint the bottom bar
				e.Graphics.FillRectangle( Brushes.Navy, 0, this.Height-BarYHeight, this.Width, BarYHeight );

				//paint the table header
				e.Graphics.DrawString( "Qty", descFont, Brushes.Black, (float)QuantityLabelXPosition, (float)TableHeaderYPosition );
				e.Graphics.DrawString( "Product", descFont, Brushes.Black, (float)ProductLabelXPosition, (float)TableHeaderYPosition );

				int y;
				
				for( int j = 0; j < _appDef.Products.Count; j++ )
				{
					Lab.Entity.ProductDataSet.ProductRow product = _appDef.Products[j];
					if( product == null )
						continue;

					if( !posHelper.IsPrintProduct( product ) || product.Name.Trim() == "" )
						continue;

					// The row's y is computed before rows is incremented, so the first kept
					// product is drawn at ProductListYPosition.
					y = ProductListYPosition + rows * LineHeight;

					rows++;
					
					WindowlessNumericUpDown quantity = (WindowlessNumericUpDown)productList[product.idProduct];
					// The spinner draws itself onto this control's Graphics, since it has no
					// window of its own.
					quantity.Paint( e.Graphics );

					// The discounted price is the list price minus the basket's discount for the
					// product; a price of 10.00 with 2.50 off shows 7.50 in dark red.
					decimal discounted = product.Price - _basket.GetProductDiscount( product );
					if( product.Price != discounted )
					{
						isDiscounted = true;
						e.Graphics.DrawString( discounted.ToString("c"), descFont, Brushes.DarkRed, (float)392, (float)(y+4) );						
					}

					// Rows the photo's pixel size is too small for are greyed and marked with an
					// asterisk that refers to the warning below.
					if( posHelper.IsLowResPhoto( product, photoInfo.Width, photoInfo.Height ) )
					{
						unoriginal = true;
						e.Graphics.DrawString( "*" + product.Name, handFont, Brushes.Gray, (float)ProductLabelXPosition, (float)(y+4) );	
						e.Graphics.DrawString( product.Price.ToString( "c" ), handFont, Brushes.Gray, (float)PriceXPosition, (float)(y+4) );	
					}
					else
					{
						e.Graphics.DrawString( product.Name, handFont, Brushes.Black, (float)ProductLabelXPosition, (float)(y+4) );	
						e.Graphics.DrawString( product.Price.ToString( "c" ), handFont, Brushes.Black, (float)PriceXPosition, (float)(y+4) );	
					}
				}

				// The Discount column header is drawn only if at least one row was discounted.
				if( isDiscounted )
				{
					e.Graphics.DrawString( "Discount", descFont, Brushes.DarkRed, (float)387, (float)TableHeaderYPosition );
				}
							
				// The thumbnail is fetched on the first paint and kept in image for later paints;
				// Dispose releases it.
				if( this.image == null )
				{
					Size thumbSize = new Size( ThumbWidth, ThumbHeight );
					this.image = ImageCache.GetThumbnail( photoInfo );
				}

				// Scales the thumbnail to fit the 94 by 80 box; it is drawn from the box's
				// top-left corner, not centred.
				Size imgSize = Utility.ImageUtil.FitRectangleInside( new SizeF( ThumbWidth, ThumbHeight ), this.image.Size );
				
				e.Graphics.DrawImage( this.image, ThumbXPosition, ThumbYPosition, imgSize.Width, imgSize.Height );

				RectangleF filenameRect = new RectangleF( FilenameXPosition, FilenameYPosition, FilenameWidth, FilenameHeight );
				e.Graphics.DrawString( this.photoInfo.Name, linkFont, Brushes.Navy, filenameRect );

				string borderLinkText = "";

				// The border link appears only when the application defines borders; it offers
				// removal when the photo's basket row already has a template.
				if( posHelper.AppDef.Borders.Count > 0 )
				{
					borderLinkText = "Add Border";

					Normero.Lab.Entity.PhotoDataSet.PhotoRow photoRow = _basket.FindPhotoRow( photoInfo.FileInfo.FullName );
					if( photoRow != null && !photoRow.IsTemplateNull() )
					{
						borderLinkText = "Remove Border";
					}
				}

				e.Graphics.DrawString( borderLinkText, linkFont, Brushes.Navy, (float)BorderLinkXPosition, (float)BorderLinkYPosition );
			
				if( unoriginal==true )
				{
					// The warning names the largest product this photo's size is recommended for,
					// or says none is recommended when the helper returns null.
					Lab.Entity.ProductDataSet.ProductRow largestRecommendedProduct = posHelper.LargestRecommendedProduct( photoInfo.Width, photoInfo.Height );

					Rectangle warningRect = new Rectangle( WarningXPosition, WarningYPosition,
						WarningWidth, WarningHeight );

					string errorMsg;

                    if( largestRecommendedProduct != null )
                        errorMsg = "*Largest recommended size: " + largestRecommendedProduct.Name;
                    else
                        errorMsg = "*This photo is not recommended to print.";

					e.Graphics.DrawString( errorMsg, smallFont, Brushes.Gray, warningRect );
				}

			}
			catch( Exception error )
			{
				// Errors are logged and the rest of the paint is skipped for this pass.
				Utility.Log.Exception( "PrintItem, Paint: " + error.ToString() );
			}
			finally
			{
				if( handFont != null )
					handFont.Dispose();
				if( smallFont != null )
					smallFont.Dispose();
				if( descFont != null )
					descFont.Dispose();
				if( linkFont != null )
					linkFont.Dispose();
			}
		}

		private void PrintItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Capturing the mouse keeps MouseUp coming to this control even if the release happens
			// outside it, and timer_Tick uses the capture to tell if the press is still held.
			this.Capture = true;

			foreach( WindowlessNumericUpDown quantity in productList.Values )
			{
				// The first spinner that reports a hit starts a new repeat timer with a 500 ms
				// first delay, replacing any earlier timer.
				if( quantity.MouseDown( e ) )
				{
					if( timer != null )
					{
						timer.Dispose();
					}
					timer = new Timer();
					timer.Tick += new EventHandler(timer_Tick);
					timer.Interval = 500;
					timer.Start();

					break;
				}
			}
		}

		private void PrintItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// These hit areas use the same constants as the painted thumbnail, filename and
				// border link.
				Rectangle thumbRect = new Rectangle( ThumbXPosition, ThumbYPosition, ThumbWidth, ThumbHeight );
				Rectangle filenameRect = new Rectangle( FilenameXPosition, FilenameYPosition, FilenameWidth, FilenameHeight );
				Rectangle borderRect = new Rectangle( BorderLinkXPosition, BorderLinkYPosition, BorderLinkWidth, BorderLinkHeight );

				// A click on the thumbnail or filename opens the editable properties dialog for
				// this photo.
				if( thumbRect.Contains( e.X, e.Y ) || filenameRect.Contains( e.X, e.Y ) )
				{
					using( PhotoPropertiesFormEditable editForm = new PhotoPropertiesFormEditable( this.photoInfo ) )
						editForm.ShowDialog( this );
				}
				else if( borderRect.Contains( e.X, e.Y ) || filenameRect.Contains( e.X, e.Y ) )
				{
					DialogResult result;

					Normero.Lab.Entity.PhotoDataSet.PhotoRow photoRow = _basket.FindPhotoRow( photoInfo.FileInfo.FullName );
					
					// The photo has no basket row until at least one print of it is ordered, so a
					// border cannot be set before then.
					if( photoRow == null )
					{
						MessageBox.Show( this, "Please add at least one print to the order before choosing a border.", "Add Border" );
						return;
					}
					else if( photoRow.IsTemplateNull() )
					{
						using( BorderOptions borderForm = new BorderOptions( photoInfo, posHelper ) )
						{
							result = borderForm.ShowDialog( this );

							if( result == DialogResult.OK )
							{
								// With ApplyToAll, the chosen template is set on every photo row
								// in the basket, not just this one.
								if( !borderForm.ApplyToAll )
								{
									photoRow.Template = borderForm.Template;
								}
								else
								{
									foreach( Normero.Lab.Entity.PhotoDataSet.PhotoRow otherPhotoRow in _basket.PhotoData.Photo )
									{
										otherPhotoRow.Template = borderForm.Template;
									}
								}
							}
						}
					}
					else
					{
						// Yes clears borders on every photo in the basket, No clears only this
						// photo's, and Cancel changes nothing.
						result = MessageBox.Show( this, "Remove borders from all photos?", "Remove Border", MessageBoxButtons.YesNoCancel );
					
						if( result == DialogResult.No )
						{
							photoRow.SetTemplateNull();
						}
						else if( result == DialogResult.Yes )
						{
							foreach( Normero.Lab.Entity.PhotoDataSet.PhotoRow otherPhotoRow in _basket.PhotoData.Photo )
							{
								otherPhotoRow.SetTemplateNull();
							}
						}
					}

					// Repaints so the link text switches between Add Border and Remove Border.
					Refresh();
				}
				else
				{
					// Any other click is passed to every spinner to end its press.
					foreach( WindowlessNumericUpDown quantity in productList.Values )
					{
						quantity.MouseUp( e );
					}
				}
			}
			catch( Exception ex )
			{
				Utility.Log.Exception( "PrintItem, MouseUp: " + ex.ToString() );
			}
			finally
			{
				// Runs on every path, so capture is released and the repeat timer stopped even
				// after an error or an early return.
				this.Capture = false;

				if( timer != null )
				{
					timer.Dispose();
					timer = null;
				}
			}
		}

		/// <summary>
		/// Repeats the press at the current cursor position, every 75 ms after the first 500 ms
		/// tick. Errors are swallowed; the repeat runs until MouseUp or until capture is lost.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			try
			{	
				// Losing capture ends the repeat without waiting for MouseUp.
				if( !this.Capture )
				{
					timer.Dispose();
					timer = null;
					return;
				}

				// The press is repeated at the cursor's current position in client coordinates,
				// sent as a left-button press to every spinner.
				Point mouse = Control.MousePosition;
				Point localPoint = this.PointToClient( mouse );
				MouseEventArgs mouseArgs = new MouseEventArgs( MouseButtons.Left, 1, localPoint.X, localPoint.Y, 0 );
				foreach( WindowlessNumericUpDown quantity in productList.Values )
				{
					quantity.MouseDown( mouseArgs );
				}
				
				timer.Interval = 75;
			}
			catch
			{
			}
		}

		private void _basket_BasketItemAdded(object sender, Normero.POS.BasketItemAddedEventArgs e)
		{
			try
			{
				// Items whose first photo is another file are ignored; items with no photos pass
				// this filter.
				if( e.Item.Photos.Count > 0 && e.Item.Photos[0].Filename != photoInfo.FileInfo.FullName )
					return;

				if( e.Item.Product == null )
					return;
			
				// Products without a spinner, such as non-print products, only cause a repaint.
				if( productList.ContainsKey( e.Item.Product.idProduct ) )
				{
					WindowlessNumericUpDown quantity = (WindowlessNumericUpDown)productList[e.Item.Product.idProduct];
					quantity.Value = (decimal)e.Item.Quantity;
				}

				if( !RefreshDisabled )
				{
					this.Refresh();
				}
			}
			catch( System.Exception error )
			{
				Utility.Log.Exception( "PrintItem, _basket_BasketItemAdded: " + error.ToString() );
			}
		}

		private void _basket_BasketItemChanged(object sender, Normero.POS.BasketItemChangedEventArgs e)
		{
			try
			{
				// Uses the same file and product filter as _basket_BasketItemAdded.
				if( e.Item.Photos.Count > 0 && e.Item.Photos[0].Filename != photoInfo.FileInfo.FullName )
					return;

				if( e.Item.Product == null )
					return;

				if( productList.ContainsKey( e.Item.Product.idProduct ) )
				{
					WindowlessNumericUpDown quantity = (WindowlessNumericUpDown)productList[e.Item.Product.idProduct];
					quantity.Value = (decimal)e.Item.Quantity;
				}

				if( !RefreshDisabled )
				{
					this.Refresh();
				}
			}
			catch( System.Exception error )
			{
				Utility.Log.Exception( "PrintItem, _basket_BasketItemChanged: " + error.ToString() );
			}
		}

		private void _basket_BasketItemRemoved(object sender, Normero.POS.BasketItemRemovedEventArgs e)
		{
			try
			{
				if( e.Item.Photos.Count > 0 && e.Item.Photos[0].Filename != photoInfo.FileInfo.FullName )
					return;

				if( e.Item.Product == null )
					return;

				if( productList.ContainsKey( e.Item.Product.idProduct ) )
				{
					WindowlessNumericUpDown quantity = (WindowlessNumericUpDown)productList[e.Item.Product.idProduct];
					// A removed item resets its spinner to zero rather than to any earlier
					// quantity.
					quantity.Value = 0;
				}

				if( !RefreshDisabled )
				{
					this.Refresh();
				}
			}
			catch( System.Exception error )
			{
				Utility.Log.Exception( "PrintItem, _basket_BasketItemRemoved: " + error.ToString() );
			}
		}

		#endregion
	}
}
