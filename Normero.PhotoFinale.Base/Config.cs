/*
 * Holds process-wide settings in static Hashtables: settings keeps the current values and defaults
 * keeps the built-in fallbacks, which are filled once when first needed. Initialize must run first
 * because it sets the file path that LoadSettings and SaveSettings use, and UnInitialize saves on
 * shutdown. The file stores each setting as three lines: the name, the assembly-qualified type
 * name and the value text. LoadSettings rebuilds typed values from these lines, and any failed
 * record makes it fall back to defaults and rewrite the file. GetValue falls back to defaults and
 * caches the result in settings, so it is saved next time.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;
namespace Normero.PhotoFinale.Base
{
	public class Config
	{
		static public void Initialize(string appDataDirectory)
		{
			Log.Trace("Intialize config");
			// Settings go in a "Settings" subfolder of the given directory.
			// Directory.CreateDirectory does nothing if the folder already exists.
			string dir=appDataDirectory+@"\Settings\";
			_appDataDirectory = appDataDirectory;
            Directory.CreateDirectory(dir);
			path=dir+fileName;

			// Must come after path is assigned above, since LoadSettings opens or creates that
			// file.
			LoadSettings();
		}
		static public void UnInitialize()
		{
			try
			{
				Log.Trace("Uninitialize config started");
				SaveSettings();
				Log.Trace("Uninitialize config complete");
			} 
			catch (Exception exc) 
			{
				Log.Exception(exc);
			}
		}

		static private void LoadDefaultSettings()
		{
			// Hashtable.Add throws on a duplicate key, so this flag stops a second call from
			// re-adding entries and throwing.
			if (defaultValuesLoaded) return;

			// A DisplayDetail enum value. LoadSettings recognises this type by name before its
			// general enum check, which would otherwise reject it.
			defaults.Add("Thumbnail View", DisplayDetail.SomeDetail);
			defaults.Add("Show Thumb Extensions", false);
			defaults.Add("Add Folder Start Directory", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
			defaults.Add("Download Photos Base Directory", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
			defaults.Add("Music Directory", Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
			defaults.Add("Batch Output Directory", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
			defaults.Add("User Project Directory", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\Photo Finale Creations\");
			defaults.Add("Project Action", 0);

			// Slideshow settings
			defaults.Add("Slideshow Music", "Bach");
			defaults.Add("Slideshow Delay", 5000);
			defaults.Add("Slideshow Show FullScreen", false);
			defaults.Add("Slideshow Loop", true);
			defaults.Add("Slideshow Transition Old", 3);
			defaults.Add("Slideshow Transition", 12);
			defaults.Add("Slideshow Ken Burns", true);
			defaults.Add("Slideshow Use DirectX", false);
			defaults.Add("Remember Slideshow Option", false);

			defaults.Add("Custom Crop Width", 6.0f);
			defaults.Add("Custom Crop Height", 4.0f);
			
			defaults.Add("Auto Find Last Search", "MyPictures");
			defaults.Add("DisplayWelcomeFindPhotosHelper", true);
			defaults.Add("Dont Show Photo Count Warning", false);

			Rectangle screenBounds;
            screenBounds = Screen.PrimaryScreen.Bounds;
			// Defaults depend on primary screen width. Up to 800 gives calendar hidden and thumb
			// index 5, 801 to 1199 gives index 6, and 1200 or more gives index 7. For example,
			// 1024 gives 6 and 1280 gives 7.
			if (screenBounds.Width <= 800)
			{
				defaults.Add("CalendarVisible", 0);
				defaults.Add("Thumb Size Index", 5);
			}
			else
			{
                screenBounds = Screen.PrimaryScreen.Bounds;
				if (screenBounds.Width > 800 && Screen.PrimaryScreen.Bounds.Width < 1200)
				{
					defaults.Add("CalendarVisible", 1);
					defaults.Add("Thumb Size Index", 6);
				}
				else
				{
					defaults.Add("CalendarVisible", 1);
					defaults.Add("Thumb Size Index", 7);
				}
			}

			defaults.Add("NavigationPanelDisplay", 0);
			defaults.Add("ToolbarDisplay", 0);

            defaults.Add("SortField", 0);
            defaults.Add("SortOrder", 1);

			defaults.Add("Dont Show Multi Photo Tip",false);

			// Backup Defaults
			defaults.Add("Backup Changed", true);
            defaults.Add("Backup Only Selected", false);
			// Year 1, the earliest DateTime value.
			defaults.Add("Last Successul Backup", new DateTime(1,1,1));

			defaults.Add("AutoPlay", false);
            defaults.Add("First Time Startup", true);
            defaults.Add("Maximize on Start", true);
			defaults.Add("Clear Photos After Order", false);
            defaults.Add("Recall Personal Info", true);
			defaults.Add("Show Create WebPage Intro Screen", false);
			defaults.Add("Notify Borderless Photos", false);
			defaults.Add("Default Print Template", "8.5\" x 11\"");
			defaults.Add("Print Within Physical Margin", false);

			defaults.Add("Use Changed Suffix", true);
            defaults.Add("Full Path in Titlebar", false);
			defaults.Add("Remove Folders No Delete", true);
			defaults.Add("Active Organization Group", 0);
			defaults.Add("External Editor", false);
			defaults.Add("External Editor Path", "");
			defaults.Add("Auto Set Printer Paper Size", true);
			defaults.Add("Query Changes Viewer", true);
			defaults.Add("Viewer High Quality", true);
			defaults.Add("Full Screen Editing", true);
			defaults.Add("Viewer Background", Color.White.ToArgb());
			defaults.Add("Folder Background", Color.WhiteSmoke.ToArgb());
			defaults.Add("Thumb Panel Height", DefaultThumbPanelHeight);
			defaults.Add("Folder Panel Width", DefaultFolderPanelWidth);

			// Resize defauls
			defaults.Add("Resize Using Percentage", true);
			// Stored as Decimal, so the file records System.Decimal and LoadSettings converts the
			// value back to decimal.
			defaults.Add("Resize Percentage", Decimal.Parse("100"));
			defaults.Add("Resize Width", Decimal.Parse("500"));
			defaults.Add("Resize Height", Decimal.Parse("500"));
			defaults.Add("Resize Method", 0);
			defaults.Add("Resize Maintain Aspect", true);

			// Undo
			defaults.Add("Undo Levels", Decimal.Parse("5"));

			defaults.Add("Calendar Advance Months",Decimal.Parse("0"));

			defaults.Add("Use Normero Mail", true);
			defaults.Add("Last EMail Recipient List", "");

			defaults.Add("Last Device Used", "");

			defaults.Add("Show Mail Select", true);

			defaults.Add("Minimum Search Size", DefaultMinimumSearchSize);

			defaults.Add("Photo Text", "My Photo");
			defaults.Add("Photo Text Font", "Arial");
			defaults.Add("Photo Text Size", 30);
			defaults.Add("Photo Text Style", 0);
			defaults.Add("Photo Text Color", Color.Yellow.ToArgb());

			defaults.Add("My Name", "");
			defaults.Add("My EMail Address", "");
			// The key is stored in HideName form to match the lookup GetHiddenStringValue
			// performs. An empty default stays empty after UnHideName.
			defaults.Add(HideName("My Password"), "");
			defaults.Add("Sign In Automatically", false);

			defaults.Add("Shipping First Name", "");
			defaults.Add("Shipping Last Name", "");
			defaults.Add("Shipping Address", "");
			defaults.Add("Shipping City", "");
			defaults.Add("Shipping State", "");
			defaults.Add("Shipping Zip", "");
			defaults.Add("Shipping Phone", "");
			defaults.Add("Shipping Company", "");
			defaults.Add("Shipping EMail", "");
			defaults.Add("Billing EMail", "");
			defaults.Add("Billing Phone", "");
			defaults.Add("Billing FirstName", "");
			defaults.Add("Billing LastName", "");
			defaults.Add("Billing Address", "");
			defaults.Add("Billing City", "");
			defaults.Add("Billing State", "");
			defaults.Add("Billing Zip", "");
			defaults.Add("Billing Company", "");
			defaults.Add("Locator Zip", "");
			defaults.Add("Locator Default Location", -1);
			defaults.Add("Direct Order Enabled", false);
			defaults.Add("Direct Order Host", "");
			defaults.Add("Direct Order Port", 6171);

			defaults.Add("InStore Ordering Interface Enabled", false);

			defaults.Add("Show Welcome", true);

			// Computed when the defaults are first loaded: seven days before that moment.
			defaults.Add("Optimize Internal Photo Database Index", DateTime.Now.AddDays(-7));
			defaults.Add("Web Share Upload Size", 2);
			defaults.Add("Download Updates Automatically", true);

			defaults.Add("Last Automatic Update Check", DateTime.Now.AddDays(-7));

			// Declared decimal so the stored type is Decimal rather than Int32.
			decimal days=3;
			defaults.Add("Days Between CoBrand Update Check", days);

			defaults.Add("Product Key", "");

			defaults.Add("Package", "Retail");

			// Photo CD
			defaults.Add("Photo CD Finalize", false);
			defaults.Add("Photo CD Volume Identifier", "PhotoFinale");
			defaults.Add("Photo CD Use Joliet", true);
			defaultValuesLoaded = true;
		}
						
		static public object GetValue(string configSettingName)
		{
			if (settings.ContainsKey(configSettingName)) 
				return settings[configSettingName];
			
			LoadDefaultSettings();
			// Hashtable returns null for a name with no default. That null is cached in settings,
			// GetValue returns it, and SaveSettings skips it.
			object val = defaults[configSettingName];
			settings.Add(configSettingName, val);
			return val;
		}

		/// <summary>
		/// Values must round-trip through the file format. An enum other than DisplayDetail makes
		/// the next LoadSettings throw UnsupportedEnumUsedException, which resets every setting to
		/// its default.
		/// </summary>
		static public void SetValue(string configSettingName, object newValue)
		{
			if (settings.ContainsKey(configSettingName)) 
				settings.Remove(configSettingName);
			settings[configSettingName] = newValue;
		}

		static public void SetHiddenStringValue(string configSettingName, string newValue)
		{
			// Both the key and the value are stored shifted, and GetHiddenStringValue reverses
			// only the value.
			string setting = HideName(configSettingName);
			string sValue = HideName(newValue);

			if (settings.ContainsKey(setting)) 
				settings.Remove(setting);

			settings[setting] = sValue;
		}
		static public string GetHiddenStringValue(string configSettingName)
		{
			string configSetting = HideName(configSettingName);

			if (settings.ContainsKey(configSetting)) 
				return UnHideName((string) settings[configSetting]);
			
			LoadDefaultSettings();
			// If the name has no default, configVal is null. UnHideName then throws inside its
			// try, logs the exception and returns an empty string.
			string configVal = (string)defaults[configSetting];
			settings.Add(configSetting, configVal);

			return UnHideName(configVal);
		}

		static protected string HideName(string name)
		{
			string hiddenName="";

			try 
			{
				for (int i=0;i<name.Length;i++)
				{
					// Each character code is raised by 16 and UnHideName subtracts 16, so 'A' (65)
					// maps to 'Q' (81) and back. If a conversion throws, the exception is logged
					// and the characters converted so far are returned.
					char iChar = Convert.ToChar(name.Substring(i,1));
					Int16 iCharCode = Convert.ToInt16(iChar);
					iCharCode+= 16;
					hiddenName+= Convert.ToChar(iCharCode);
				}
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
			}

			return hiddenName;
		}
		static protected string UnHideName(string name)
		{
			string hiddenName="";

			try 
			{
				for (int i=0;i<name.Length;i++)
				{
					char iChar = Convert.ToChar(name.Substring(i,1));
					Int16 iCharCode = Convert.ToInt16(iChar);
					iCharCode-= 16;
					hiddenName+= Convert.ToChar(iCharCode);
				}
			}
			catch (Exception exc)
			{
				Log.Exception(exc);
			}

			return hiddenName;
		}

		static public void LoadSettings()
		{
			TextReader r=null;
			string line="", propertyName="", assemblyName="", val;
			object tempValueObject=null;

			try 
			{
				if (!File.Exists(path))
				{
					// When there is no file, the defaults are copied into settings and written out
					// at once, which creates the file.
					LoadDefaultSettings();
					settings = new Hashtable(defaults);
					SaveSettings();
					return;
				}

				r = File.OpenText(path);

				while ((line=r.ReadLine())!=null)
				{
					// Lines starting with "//", an apostrophe or a space, and empty lines, are
					// skipped. Any other line starts a record whose next two lines are always read
					// as the type and the value.
					if (line.StartsWith("//") || line.StartsWith("'") || line.StartsWith(" ") || line.Length==0)
						continue;		// comment.
					
					propertyName = line;
					// If the file ends early, assemblyName or val is null, the next call throws,
					// and the catch resets everything.
					assemblyName = r.ReadLine();
					val = r.ReadLine();

					// Matched by substring before Type.GetType, because an enum type would be
					// rejected below.
					if (assemblyName.IndexOf("Normero.PhotoFinale.Base.DisplayDetail")>=0)
					{
						tempValueObject = DisplayDetailFromString(val);
					}
					else
					{
						// throwOnError is true, so a type that cannot be resolved sends control to
						// the reset in the catch.
						Type T = System.Type.GetType(assemblyName, true, false);

						if (T.IsEnum)
							throw new UnsupportedEnumUsedException(assemblyName);

						// Color is not IConvertible, so it is rebuilt from the ARGB integer text
						// that SaveSettings writes.
						if (assemblyName.IndexOf("System.Drawing.Color")>=0)
							tempValueObject = Color.FromArgb(Convert.ToInt32(val));
						else
							tempValueObject = Convert.ChangeType(val, T);
					}

					// A later record with the same name replaces an earlier one.
					if (settings.Contains(propertyName))
						settings.Remove(propertyName);

					settings.Add(propertyName, tempValueObject);
				}
			}
			catch (Exception exc)
			{
				Log.Exception("LoadSettings: " + line + "\r\n" + exc.ToString());
				// Any failure throws away everything loaded so far, including good records,
				// rebuilds from defaults and overwrites the file.
				settings.Clear();
				// The reader is closed before SaveSettings reopens the same path for writing.
				if (r!=null) r.Close();
				LoadDefaultSettings();
				settings = new Hashtable(defaults);
				SaveSettings();
			}
			finally
			{
				if (r!=null) r.Close();
			}
		}

		static public DisplayDetail DisplayDetailFromString(string valueString)
		{
			switch (valueString)
			{
				case ("PhotoOnly"):
					return DisplayDetail.PhotoOnly;			
				case ("SomeDetail"):
					return DisplayDetail.SomeDetail;			
				case ("MoreDetail"):
					return DisplayDetail.MoreDetail;			
				case ("TableView"):
					return DisplayDetail.TableView;			
			}

			// Unrecognised text falls back to SomeDetail.
			return DisplayDetail.SomeDetail;
		}

		static public void SaveSettings()
		{
			string propertyName="", assemblyName="";
			object val=null;
			TextWriter w=null;

			try 
			{
				// CreateText overwrites the existing file directly, so a failure partway through
				// leaves a partly written file.
				w = File.CreateText(path);

				w.WriteLine("'=======================================================================");
				w.WriteLine("'");
				w.WriteLine("'  Photo Finale Configuration File");
				w.WriteLine("'  www.normero.com");
				w.WriteLine("'  Copyright  (c) 2002-2006 Normero, Ltd.");
				w.WriteLine("'");
				w.WriteLine("'=======================================================================");
				w.WriteLine(w.NewLine);

				foreach (DictionaryEntry entry in settings)
				{
					propertyName = (string)entry.Key;
					val = entry.Value; 
					if (val!=null)
					{
						// The assembly-qualified name lets Type.GetType in LoadSettings resolve
						// types from other assemblies, such as System.Drawing.
						assemblyName = val.GetType().AssemblyQualifiedName;
						w.WriteLine(propertyName);
						w.WriteLine(assemblyName);

						if (assemblyName.IndexOf("System.Drawing.Color")>=0)
							w.WriteLine(((Color)val).ToArgb().ToString());
						else
							w.WriteLine(Convert.ToString(val));

						// Writes blank lines between records, and LoadSettings skips them.
						w.WriteLine(w.NewLine);
					}
				}
			}
			catch (Exception exc)
			{
				Log.Exception("propertyName: " + propertyName + "\r\n" + exc.ToString());
			}
			finally
			{
				if (w!=null)
					w.Close();
			}
		}
		
		static private Hashtable settings=new Hashtable();
		static private Hashtable defaults=new Hashtable();

		private const string fileName="settings.config";
		private const int DefaultMinimumSearchSize=100000;
		public const int DefaultThumbPanelHeight=336;
		public const int DefaultFolderPanelWidth=184;

		static private string path;
		/// <summary>
		/// Set once LoadDefaultSettings has filled defaults, and never cleared.
		/// </summary>
		static private bool defaultValuesLoaded;
		static private string _appDataDirectory;
	}
}
