/*
 * Keeps user settings in an XML options file under My.FileSystem.StoragePath and reads display
 * layout from a second file. Initialize must run first: it resolves both paths and loads the
 * options into the original document. Callers edit a lazily cloned working copy from
 * GetSettingsStore. SaveChanges writes that copy under a lock and reloads the original, while
 * CancelChanges discards it. Export and Import copy the options file to or from another folder,
 * keeping a ".bak" of whatever they overwrite.
 */
using System;
using System.IO;
using System.Xml;
using System.Configuration;
using Normero.Platform.Threading;

namespace Normero.Platform.Configuration
{
	public class DefaultSettingsProvider : ISettingsProvider
	{
		#region Constant Definitions
		private const string DISPLAYFILE_ATTRIBUTE = "displayFile";
		private const string OPTIONSFILE_ATTRIBUTE = "optionsFile";
		#endregion
		
		#region Fields List
		/// <summary>
		/// Both paths are set by Initialize and stay null until then.
		/// </summary>
		private string _displayFile;
		private string _optionsFile;
		/// <summary>
		/// Holds the options as last loaded from disk, while the working copy holds pending edits
		/// until SaveChanges or CancelChanges.
		/// </summary>
		private XmlDocument _original;
		private XmlDocument _workingCopy;
		#endregion

		#region Construction/Deconstruction
		public DefaultSettingsProvider()
		{
			_displayFile = null;
			_optionsFile = null;
			_original = null;
			_workingCopy = null;
		}
		#endregion
		
		#region ISettingsProvider Members
		
		/// <summary>
		/// Returns the <see cref="XmlDocument"/> containing the settings.
		/// </summary>
		public XmlDocument GetSettingsStore(SettingsMode mode)
		{
			// Any mode other than WorkingCopy, including undefined enum values, yields the
			// original document.
			switch (mode)
			{
				case SettingsMode.WorkingCopy:
					return GetWorkingCopy();			
				case SettingsMode.Original:
					return GetOrignalCopy();
				default:
					return GetOrignalCopy();
			}
		}

		public void Initialize(ConfigurationNode node)
		{
			try
			{
				// If an attribute is missing, the empty default makes Path.Combine return the
				// storage folder itself rather than a file path.
				this._displayFile = Path.Combine(My.FileSystem.StoragePath, node.GetString(DISPLAYFILE_ATTRIBUTE, string.Empty));
				this._optionsFile = Path.Combine(My.FileSystem.StoragePath, node.GetString(OPTIONSFILE_ATTRIBUTE, string.Empty));	
				
				// Only the options file is loaded here; the display file is read afresh on every
				// GetSettingsDisplay call.
				this.LoadSettings(this._optionsFile);
			}
			catch (Exception ex)
			{
				string strException = "Failed to initialize settings from document '{0}'.";
				throw new ConfigurationErrorsException(string.Format(strException, this._optionsFile), ex);
			}
		}
		
		public void Export(string location)
		{
			// The file name is kept, so "options.xml" exported to "D:\out" becomes
			// "D:\out\options.xml", and any earlier copy is saved first as
			// "D:\out\options.xml.bak".
			string filename = Path.GetFileName(this._optionsFile);
			string path = Path.Combine(location, filename);
			
			this.BackupFile(path);
			File.Copy(this._optionsFile, path, true);
		}
		
		public void Import(string location)
		{
			string filename = Path.GetFileName(this._optionsFile);
			
			// Backs up the local file before overwriting it, then reloads so the original document
			// reflects the imported content.
			this.BackupFile(this._optionsFile);
			File.Copy(Path.Combine(location, filename), this._optionsFile, true);
			this.LoadSettings(this._optionsFile);
		}
		
		private void BackupFile(string path)
		{
			if (File.Exists(path))
			{
				// One backup per file, overwritten each time, because ".bak" is appended to the
				// full name.
				string backupFile = path + ".bak";
				
				File.Copy(path, backupFile, true);
			}
		}
		
		private void LoadSettings(string filename)
		{
			// ensure the file exists, create if not
			if (! File.Exists(filename))
			{
				// Writes a minimal document with an empty settings root, so a missing options file
				// never makes the load fail.
				using (StreamWriter writer = new StreamWriter(File.Create(filename)))
				{
					writer.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
					writer.WriteLine("<settings>");
					writer.WriteLine("</settings>");
					writer.Close();
				}				
			}

			//load the settings
			this._original = My.XmlSystem.Load(filename);
		}
		
		/// <summary>
		/// Returns the node that contains the information on how to display the settings.
		/// </summary>
		public ConfigurationNode GetSettingsDisplay()
		{
			try
			{
				return new ConfigurationNode(My.XmlSystem.Load(this._displayFile).DocumentElement);
			}
			catch (Exception ex)
			{
				string strException = "Failed to load settings display from document '{0}'.";
				throw new ConfigurationErrorsException(string.Format(strException, this._displayFile), ex);
			}
		}
	
		/// <summary>
		/// Gets the settings store working copy.
		/// </summary>
		/// <value>The store working copy.</value>
		private XmlDocument GetWorkingCopy()
		{
			// get the setting store
			if (this._workingCopy == null)
				this._workingCopy = (XmlDocument)this._original.Clone();

			// The clone is made once, and later calls return the same instance, so edits
			// accumulate until saved or cancelled.
			return this._workingCopy;
		}	
		
		/// <summary>
		/// Gets the original settings store.
		/// </summary>
		/// <value>The original store.</value>
		private XmlDocument GetOrignalCopy()
		{
			return this._original;
		}

		public void SaveChanges()
		{
			// The lock is keyed on this class's full name, so every instance of it shares one key.
			using (ResourceLock.LockWrite(this.GetType().FullName))
			{
				My.XmlSystem.Save(this.GetWorkingCopy(), this._optionsFile);
				// Reloading makes the original match the file just written, and the kept working
				// copy already holds the same content.
				this.LoadSettings(this._optionsFile);
			}
		}
		
		public void CancelChanges()
		{
			// The next working-copy request then clones the original afresh.
			this._workingCopy = null;
		}

		#endregion


	}
}
