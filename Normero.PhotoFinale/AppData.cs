/*
 * Holds application-wide state for the desktop photo application: public fields for startup,
 * ordering, update and branding choices, a cache of rating star images, and properties that build
 * data folder paths and web links. The constructor builds the dealer brand from the shared company
 * data folder and registers itself with AppCommand. Most folder properties create their directory
 * on read, so callers get a path that exists. The version string is read from update.xml in the
 * program folder and cached, and the upgrade and learn-more links embed it along with the brand
 * account and package.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Normero;
using Normero.ApplicationUpdater;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Hardware;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Properties;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Templating;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Order;
using Normero.POS;
using Normero.Security;
using Normero.Lab.Entity;
using System.Runtime.CompilerServices;
using Normero.PhotoFinale.Controls;


namespace Normero.PhotoFinale
{
    public class AppData : AppDataBase
    {
        public const string ProductCode = "PF";

        public StartupAction StartupAction;

        public bool WebShareEnabled;
        public bool OrderingEnabled;
        public bool ProfileDisabled;
        public bool ProfileCheckCompleted;
        public OrderServiceType OrderService;
        public ApplicationUpdateManager UpdateManager;

        public DealerBrand Brand;

        /// <summary>
        /// Defaults to Retail; VersionStringFromFile and ProductName both read it.
        /// </summary>
        public Package Package = Package.Retail;
        public CoreCheck CoreCheck = new CoreCheck();
        /// <summary>
        /// Read once, when the object is constructed.
        /// </summary>
        public int SystemDpi = ImageUtil.GetDpi();

        public MainForm MainForm;

        /// <summary>
        /// "-" marks a value not yet loaded. Because a failed read also yields "-", VersionString
        /// tries the file again on every later call until a read succeeds.
        /// </summary>
        protected string _versionString = "-";

        /// <summary>
        /// One slot per rating, so valid ratings are 0 to 5; any other value throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected Image[] _ratingStar = new Image[6];

        /// <summary>
        /// The brand gets the company data folder with a trailing backslash.
        /// </summary>
        public AppData()
        {
            Brand = new DealerBrand(CompanyDataDirectory + @"\");
            AppCommand.AppDataBase = this;
        }

        /// <summary>
        /// Loads the embedded 16x16 bitmap for a rating the first time and reuses it afterward. For
        /// example, rating 3 loads the resource whose name ends in "star2 rating - 3 - 16x16.png".
        /// If the lookup gives null, nothing is cached, and the lookup runs again on the next call.
        /// </summary>
        public Image GetRatingStar(int rating)
        {
            if (_ratingStar[rating] != null)
            {
                return _ratingStar[rating];
            }
            else
            {
                string str = "Normero.PhotoFinale.Images.star2 rating - " + rating + " - 16x16.png";
                Bitmap bmp = ResourceUtil.GetBitmap(str);
                _ratingStar[rating] = bmp;
                return bmp;
            }
        }

        public string VersionString
        {
            get
            {
                if (_versionString == "-")
                {
                    _versionString = this.VersionStringFromFile;
                }
                return _versionString;
            }
        }

        /// <summary>
        /// Reads the installed version from update.xml in the program folder and appends Q, B or R
        /// for QuickStart, Bundle or Retail; installed version V in the Retail package gives "VR".
        /// An empty installed version, or any exception (which is logged), leaves "-".
        /// </summary>
        public string VersionStringFromFile
        {
            get
            {
                string ret = "-";

                try
                {
                    ClientApplicationInfo info = new ClientApplicationInfo();

                    info = ClientApplicationInfo.Deserialize(AppLocation.Directory + @"\update.xml");


                    if (info.InstalledVersion != "")
                    {
                        ret = info.InstalledVersion;

                        if (Package == Package.QuickStart)
                            ret = ret + "Q";
                        if (Package == Package.Bundle)
                            ret = ret + "B";
                        if (Package == Package.Retail)
                            ret = ret + "R";
                    }
                }
                catch (Exception ex)
                {
                    Normero.PhotoFinale.Utility.Log.Exception("UpdatedVersionString: " + ex.ToString());
                }
                return ret;
            }

        }

        /// <summary>
        /// Reads the same file and returns the last update date in the current culture's short date
        /// form. Any failure is logged and gives an empty string.
        /// </summary>
        public string LastUpdated
        {
            get
            {
                string ret = "";
                try
                {
                    ClientApplicationInfo info = new ClientApplicationInfo();
                    info = ClientApplicationInfo.Deserialize(AppLocation.Directory + @"\update.xml");
                    ret = Convert.ToDateTime(info.LastUpdated).ToShortDateString();
                }
                catch (Exception ex)
                {
                    Log.Exception("Last updated: " + ex.ToString());
                }
                return ret;
            }

        }

        /// <summary>
        /// True when either config flag is set; the second flag is read only when the first is
        /// false. The casts throw unless each looked-up value is a boxed bool.
        /// </summary>
        public bool InStoreOrderingEnabled
        {
            get
            {
                if ((bool)Config.GetValue("Direct Order Enabled") == true)
                    return true;
                if ((bool)Config.GetValue("InStore Ordering Interface Enabled") == true)
                    return true;
                return false;
            }
        }

        public String ProductName
        {
            get
            {
                if (Package == Package.QuickStart)
                    return "Photo Finale QuickStart";
                else
                    return "Photo Finale";
            }
        }

        public String ProductShortcutName
        {
            get
            {
                return ProductName + " 4";
            }
        }

        /// <summary>
        /// The all-users application data folder plus the company subfolder, with no trailing
        /// backslash; the other data paths build on it.
        /// </summary>
        public String CompanyDataDirectory
        {
            get 
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Normero";
            }

        }

        public string ApplicationDataDirectory
        {
            get
            {
                return CompanyDataDirectory + @"\Photo Finale 4";
            }
        }

        /// <summary>
        /// Unlike most paths here, the settings folder is not created on read.
        /// </summary>
        public string SettingsDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Settings" + @"\";
                return dir;
            }
        }

        /// <summary>
        /// Ends with a backslash and is created when absent, as are the music, archive, graphics
        /// and temp folders below.
        /// </summary>
        public string CacheDataDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Cache" + @"\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public string MusicDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Music" + @"\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public string ArchiveDataDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Archive" + @"\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public string ProjectsDataDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Graphics\Projects\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public string ClipartDataDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Graphics\Clipart\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// The path comes from the "User Project Directory" setting. Directory.Exists returns false
        /// for a null or empty path, and CreateDirectory then throws ArgumentNullException or
        /// ArgumentException.
        /// </summary>
        public string ProjectsDirectory
        {
            get
            {
                string dir = (string)Config.GetValue("User Project Directory");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// Resolves through the global App.Data object rather than this instance.
        /// </summary>
        public string AddressBookFile
        {
            get { return App.Data.ApplicationDataDirectory + @"\AddressBook.txt"; }
        }

        public string ProcessArgumentsFile
        {
            get {
                // Reading this path also creates the temp folder.
                string file = App.Data.TempDataDirectory + @"\args.txt";
                return file;
            }
        }

        public string TempDataDirectory
        {
            get
            {
                string dir = ApplicationDataDirectory + @"\Temp" + @"\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public string BaseUrl
        {
            get
            {
                return @"http://www.normero.com";
            }
        }

        /// <summary>
        /// Combines the brand account, the global App.Data package and VersionString as query
        /// values; the first read may load update.xml.
        /// </summary>
        public string UpgradeUrl
        {
            get
            {
                return BaseUrl + @"/upgrade?cobrand=" + Brand.AccountName + @"&product=PF4&package=" + App.Data.Package.ToString() + @"&version=" + VersionString;
            }
        }

        /// <summary>
        /// Built the same way as UpgradeUrl, with only the path segment differing.
        /// </summary>
        public string LearnMoreUrl
        {
            get
            {
                return BaseUrl + @"/learnmore?cobrand=" + Brand.AccountName + @"&product=PF4&package=" + App.Data.Package.ToString() + @"&version=" + VersionString;
            }
        }

    }
}
