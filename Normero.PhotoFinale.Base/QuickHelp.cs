/*
 * Static wrappers that open the help file at its contents, index, search or a named topic, and
 * open a tutorials web page. Each catches and logs any exception, so callers never see a failure.
 * HelpPath defaults to a .chm file in the application directory and can be reassigned before any
 * call.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;
using System.Diagnostics;

namespace Normero.PhotoFinale.Base
{
	public class QuickHelp
	{
        /// <summary>
        /// Public as a field and also through HelpPath; both read and write the same value.
        /// </summary>
        public static string _chmPath = AppLocation.Directory + "\\PhotoFinaleHelp.chm";

        public QuickHelp()
		{
		}

        public static string HelpPath
	    {
			get
	        {
                return _chmPath;
			}
			set
			{
                _chmPath = value;
			}
		}

		public static void ShowContents()
		{
			try
			{
				// A new, unparented Control serves as the owner of the help window.
				Help.ShowHelp(new Control(), HelpPath, HelpNavigator.TableOfContents);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		public static void ShowIndex()
		{
			try
			{
				Help.ShowHelp(new Control(), HelpPath, HelpNavigator.Index);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		public static void ShowSearch()
		{
			try
			{
				Help.ShowHelp(new Control(), HelpPath, HelpNavigator.Find, "");
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

		public static void ShowTopic(string topic)
		{
			try
			{
				// The topic is mapped to a page name inside the help file, so "Import" opens
				// "Import.htm".
				string newtopic = topic + ".htm";

                Help.ShowHelp(new Control(), HelpPath, HelpNavigator.Topic, newtopic);
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
			}
		}

        public static void ShowTutorials()
        {
            try
            {
                string url = "http://www.phototutorials.example/tutorial.htm";

                // The address is handed to Process.Start; any failure is only logged.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }
    }
}
