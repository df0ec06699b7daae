using System;
using System.IO;
using System.Data;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;
using Normero.Platform;

namespace Normero.PhotoFinale
{
	/// <summary>
	// Summary description for AppSystem.
	/// </summary>
	public class AppSystem
	{

		#region SingleProgramInstance
		/// <summary>
		/// Created on first use of AppSystem and shared by all instances; it is disposed in
		/// Shutdown.
		/// </summary>
		protected static SingleProgramInstance spi = new SingleProgramInstance("PhotoFinaleSingleInstance");
		#endregion

		#region Constructors
		public AppSystem()
		{
		}
		#endregion


		///<summary>
		/// Application initialization
		///</summary>
		public void InitializePart1(Form mainForm)
		{
			#region Application Setup
			// The cast throws unless the form passed in is a MainForm.
			App.Data.MainForm = (MainForm)mainForm;
			App.Data.ParentForm = mainForm;
			
		  // Command line processing
			string[] arguments = System.Environment.GetCommandLineArgs();
			if (arguments.Length > 1)
			{
				// Only the first argument is checked, and it must be exactly "/trace".
				if (arguments[1] == "/trace")
				{
					MessageBox.Show("Support mode has been enabled.", System.Windows.Forms.Application.ProductName);
					Log.TracingEnabled = true;
				}
			}

			Storage.Album.CacheEnabled = false;

      // Disable visual timing on controls
      Controls.ControlSystem.DesignMode = false;

			// Configure the storage system
			Platform.My.FileSystem.StoragePath = App.Data.TempDataDirectory;

      #endregion
		}

		///<summary>
		/// Application initialization
		///</summary>
		public void InitializePart2(Form mainForm)
		{
			#region Core
      // Config must be ready before the first-start check below reads from it.
      Config.Initialize(App.Data.ApplicationDataDirectory);
      ImageMetaData.Initialize();
      PhotoArchive.Initialize(App.Data.ArchiveDataDirectory);
      ImageCache.Initialize(App.Data.CacheDataDirectory);
			#endregion

			#region Dealer Brand

			// Initialize the dealer branding system.
			App.Data.Brand.AppDefLoad += new DealerBrand.AppDefLoadHandler(Brand_AppDefLoad);
			// The handler is attached first so an AppDefLoad raised during Initialize is not
			// missed.
			App.Data.Brand.Initialize();

			#endregion

			// Is this the first time this program was started.  If so then register
			// autoplay, etc.
			bool initialStart = (bool)Config.GetValue("First Time Startup");
			if (initialStart)
			{
				// Flag that this program was already started once
				Config.SetValue("First Time Startup", false);

				// Register this application for the autoplay feature
				AutoPlay.Register();
			}

		}

		///<summary>
		/// Application shutdown.
		///</summary>
		public void Shutdown()
		{
			// Components close in reverse of their startup order; the instance name is released
			// last.
			ImageCache.UnInitialize();
			PhotoArchive.UnInitialize();
			Config.UnInitialize();
      Log.UnInitialize();

			spi.Dispose();
		}

		#region Properties

		/// <summary>
		/// Is there already a version of photo finale running?
		/// </summary>
		public bool AlreadyRunning
		{
			get
			{
				// False from IsSingleInstance means another process already holds the name.
				if (spi.IsSingleInstance == false)
				{
					return true;
				}

				return false;
			}
		}
		#endregion

		#region Async function calls

		/// <summary>
		/// Notifies the main process that a second instance was run and passes
		/// command line arguments.
		/// </summary>
		public void RaiseOtherProcess()
		{
			TextWriter writer = null;

			try
			{
				spi.RaiseOtherProcess();

				// Process the command line arguments
				String[] arguments = System.Environment.GetCommandLineArgs();
				if (arguments.Length > 1)
				{
					String argument = arguments[1];
					// Only an existing file path is forwarded; any earlier arguments file is
					// replaced.
					if(File.Exists(argument))
					{
						File.Delete(App.Data.ProcessArgumentsFile);
						writer = File.CreateText(App.Data.ProcessArgumentsFile);
						writer.WriteLine(argument);
					}
				}
			}
			catch(Exception ex)
			{
        Log.Exception(ex);
			}
			finally
			{
				// The writer is closed even if writing fails.
				if (writer != null)
				{
					writer.Close();
				}
			}
		}
		#endregion

		/// <summary>
		/// Enabled branded features of the application.
		/// </summary>
		public void EnabledBrandedFeatures()
		{
			// Enable by default.  If we cannot contact the server, we will still
			// want this function available
			App.Data.OrderingEnabled = true;
			App.Data.WebShareEnabled = true;

			// Can we connect to the dealer lab
			if (App.Data.Brand.AccountName == "")
			{
				// With no account name, ordering and sharing stay off no matter what the dealer
				// data says.
				App.Data.OrderingEnabled = false;
				App.Data.WebShareEnabled = false;
				return;
			}

      // Does a dealer lab exist?
      if (App.Data.Brand.PFLabDealer == null)
			{
				App.Data.OrderingEnabled = false;
				App.Data.WebShareEnabled = false;
				return;
			}

			// Is ordering enabled for this dealer
			if (App.Data.Brand.PFLabDealer.Data.AllowOrder == false && App.Data.Brand.AllowTesting == false)
			{
				// So how do they want to order jobs.  First check to see if the dealer
				// wants a hyperlink
				String url = App.Data.Brand.PFLabDealer.Brand.OrderSite;
				// Reached only when the dealer disallows ordering and testing is off. A non-empty
				// order site still enables ordering through a URL.
				if (url == "")
				{
					App.Data.OrderingEnabled = false;
				}
				else
				{
					App.Data.OrderingEnabled = true;
					App.Data.OrderService = OrderServiceType.Url;
				}
			}

			// Is web sharing enabled for this dealer
			if (App.Data.Brand.PFLabDealer.Data.AllowShare == false)
			{
				// Sharing follows AllowShare alone; the testing flag does not affect it.
				App.Data.WebShareEnabled = false;
			}

		}

		#region Private Implementation

		/// <summary>
		/// Handles the AppDefLoad event of the Brand control.
		/// </summary>
		/// <param name="applicationDefinition">The application definition.</param>
		private void Brand_AppDefLoad(POS.ApplicationDefinition applicationDefinition)
		{
			// Features are recomputed every time the application definition loads, and before the
			// custom icons are made.
			EnabledBrandedFeatures();

			// Create all custom cursors and toolbars
			App.Data.Brand.CreateCustomIcons();
		}
		#endregion
	}
}
