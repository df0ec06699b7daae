/*
 * Holds three application-wide objects (command manager, data and system) as public static fields.
 * They are created when App is first used, so any code can reach them as App.Command, App.Data and
 * App.System.
 */
using System.Windows.Forms;

using Normero.Lab.Entity;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.DataStore;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Order;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Properties;
using Normero.PhotoFinale.Transfer;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Utility.Assemblies;
using Normero.PhotoFinale.Utility.Canon;

namespace Normero.PhotoFinale
{
	public class App
	{
		public static AppCommandManager Command = new AppCommandManager();
		public static AppData Data = new AppData();
		public static AppSystem System = new AppSystem();
	}
}
