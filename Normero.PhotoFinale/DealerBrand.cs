using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;

using Normero.POS;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The dealer the program is branded for: its account (a 4 digit dealer code, "9998" for the
	/// maker's own), name, web and order sites, kept in CoBrand.xml of the company data folder, and
	/// the dealer's lab definition (PFLabDealer), which Initialize loads from the client service in
	/// the background. AppDefLoad is raised, off the UI thread, each time a definition loads.
	/// </summary>
	public class DealerBrand
	{
		public delegate void AppDefLoadHandler(ApplicationDefinition applicationDefinition);

		public event AppDefLoadHandler AppDefLoad;

		/// <summary>
		/// The account of a program that no dealer branded.
		/// </summary>
		public const string DefaultAccountName = "9998";

		public const string BrandFileName = "CoBrand.xml";

		/// <summary>
		/// Lab test mode: ordering is offered even where the dealer does not allow it. Set for this
		/// run only.
		/// </summary>
		public bool AllowTesting;

		/// <summary>
		/// Whether the dealer's lab definition is asked for.
		/// </summary>
		public bool CheckForPFLab = true;

		private string _directory;
		private string _accountName = DefaultAccountName;
		private string _companyName = "";
		private string _webSite = "";
		private string _orderSite = "";
		private ApplicationDefinition _pfLabDealer;
		private Image _logoBanner;
		private Image _logoMedium;
		private bool _backgroundLoadComplete;
		private bool _timeErrorOccurred;

		/// <param name="directory">The company data folder, ending with a separator.</param>
		public DealerBrand(string directory)
		{
			_directory = directory;
		}

		public string AccountName
		{
			get { return _accountName; }
		}

		public string CompanyName
		{
			get { return _companyName; }
		}

		public string WebSite
		{
			get { return _webSite; }
		}

		public string OrderSite
		{
			get { return _orderSite; }
		}

		/// <summary>
		/// The dealer's lab definition; null until it has loaded, or when it could not be had.
		/// </summary>
		public ApplicationDefinition PFLabDealer
		{
			get { return _pfLabDealer; }
		}

		public Image LogoBanner
		{
			get { return _logoBanner; }
		}

		public Image LogoMedium
		{
			get { return _logoMedium; }
		}

		/// <summary>
		/// True once the background load has ended, whether or not a definition came.
		/// </summary>
		public bool BackgroundLoadComplete
		{
			get { return _backgroundLoadComplete; }
		}

		/// <summary>
		/// True when the service refused the request as expired, which a wrong clock causes.
		/// </summary>
		public bool TimeErrorOccurred
		{
			get { return _timeErrorOccurred; }
		}

		public string BrandFile
		{
			get { return _directory + BrandFileName; }
		}

		/// <summary>
		/// Reads the brand file and starts loading the lab definition in the background.
		/// </summary>
		public void Initialize()
		{
			Load();

			Thread thread = new Thread(new ThreadStart(BackgroundLoad));
			thread.IsBackground = true;
			thread.Name = "DealerBrand";
			thread.Start();
		}

		/// <summary>
		/// Brands the program for another dealer. The dealer's lab definition is loaded first; when
		/// that fails the exception is passed on and the brand stays as it was.
		/// </summary>
		public void ChangeAccount(string accountName)
		{
			ApplicationDefinition definition = ClientAgent.Instance.RequestApplicationDefinition(accountName, Brand.PhotoFinale, true);

			_accountName = accountName;
			_companyName = "";
			_webSite = "";
			_orderSite = "";
			Save();

			SetDefinition(definition);
		}

		/// <summary>
		/// Makes the dealer's logos from its lab definition: the banner from the large logo, the
		/// medium logo from the small one.
		/// </summary>
		public void CreateCustomIcons()
		{
			ApplicationDefinition definition = _pfLabDealer;
			if (definition == null)
			{
				return;
			}
			try
			{
				if (!definition.Brand.IsLogoLargeNull())
				{
					// The photo is not disposed: that would dispose its image, which the brand keeps.
					_logoBanner = new Normero.Storage.Photo(definition.Brand.LogoLarge).Image;
				}
				if (!definition.Brand.IsLogoSmallNull())
				{
					_logoMedium = new Normero.Storage.Photo(definition.Brand.LogoSmall).Image;
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}

		private void BackgroundLoad()
		{
			try
			{
				if (CheckForPFLab && _accountName != "")
				{
					SetDefinition(ClientAgent.Instance.RequestApplicationDefinition(_accountName, Brand.PhotoFinale));
				}
			}
			catch (SoapException ex)
			{
				// WS-Security's fault for a message whose time stamp is out of date.
				if (ex.Code != null && ex.Code.Name == "MessageExpired")
				{
					_timeErrorOccurred = true;
				}
				Log.Exception(ex);
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
			finally
			{
				_backgroundLoadComplete = true;
			}
		}

		private void SetDefinition(ApplicationDefinition definition)
		{
			_pfLabDealer = definition;
			if (definition != null && AppDefLoad != null)
			{
				AppDefLoad(definition);
			}
		}

		/// <summary>
		/// CoBrand.xml: &lt;CoBrand AccountName="1234" CompanyName="..." WebSite="..." OrderSite="..."/&gt;.
		/// Without the file the program keeps the default account.
		/// </summary>
		private void Load()
		{
			try
			{
				if (!File.Exists(BrandFile))
				{
					return;
				}
				XmlDocument document = new XmlDocument();
				document.Load(BrandFile);
				XmlElement root = document.DocumentElement;
				_accountName = root.GetAttribute("AccountName");
				_companyName = root.GetAttribute("CompanyName");
				_webSite = root.GetAttribute("WebSite");
				_orderSite = root.GetAttribute("OrderSite");
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}

		private void Save()
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("CoBrand");
			root.SetAttribute("AccountName", _accountName);
			root.SetAttribute("CompanyName", _companyName);
			root.SetAttribute("WebSite", _webSite);
			root.SetAttribute("OrderSite", _orderSite);
			document.AppendChild(root);
			Directory.CreateDirectory(_directory);
			document.Save(BrandFile);
		}
	}
}
