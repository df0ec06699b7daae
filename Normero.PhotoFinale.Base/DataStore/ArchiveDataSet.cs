using System;
using System.Data;
using System.IO;

namespace Normero.PhotoFinale.DataStore
{
	/// <summary>
	/// What the photo catalogue keeps between runs: its folders, what it knows of each photo
	/// (caption, description, rating, date taken, categories, stack, and the attributes read
	/// from the file) and the daily notes. It is read from and written to one XML file in the
	/// archive directory.
	/// </summary>
	public class ArchiveDataSet : DataSet
	{
		public const string FolderTableName = "Folder";
		public const string PhotoTableName = "Photo";
		public const string DailyNoteTableName = "DailyNote";

		public ArchiveDataSet()
		{
			DataSetName = "PhotoArchive";

			DataTable folder = Tables.Add(FolderTableName);
			folder.Columns.Add("Directory", typeof(string));
			folder.Columns.Add("Name", typeof(string));
			folder.PrimaryKey = new DataColumn[] { folder.Columns["Directory"] };

			DataTable photo = Tables.Add(PhotoTableName);
			photo.Columns.Add("Path", typeof(string));
			photo.Columns.Add("Title", typeof(string)).DefaultValue = "";
			photo.Columns.Add("Description", typeof(string)).DefaultValue = "";
			photo.Columns.Add("Rating", typeof(int)).DefaultValue = 0;
			photo.Columns.Add("DateTaken", typeof(DateTime));
			photo.Columns.Add("Categories", typeof(string)).DefaultValue = "";
			photo.Columns.Add("StackId", typeof(int)).DefaultValue = 0;
			photo.Columns.Add("StackLevel", typeof(int)).DefaultValue = 0;
			photo.Columns.Add("LastBackup", typeof(DateTime));
			photo.Columns.Add("Cached", typeof(bool)).DefaultValue = false;
			photo.Columns.Add("FileTime", typeof(DateTime));
			photo.Columns.Add("Width", typeof(int)).DefaultValue = 0;
			photo.Columns.Add("Height", typeof(int)).DefaultValue = 0;
			photo.Columns.Add("FileDateTaken", typeof(DateTime));
			photo.Columns.Add("Make", typeof(string)).DefaultValue = "";
			photo.Columns.Add("Model", typeof(string)).DefaultValue = "";
			photo.PrimaryKey = new DataColumn[] { photo.Columns["Path"] };

			DataTable note = Tables.Add(DailyNoteTableName);
			note.Columns.Add("Date", typeof(DateTime));
			note.Columns.Add("Note", typeof(string));
			note.PrimaryKey = new DataColumn[] { note.Columns["Date"] };
		}

		public DataTable Folder
		{
			get { return Tables[FolderTableName]; }
		}

		public DataTable Photo
		{
			get { return Tables[PhotoTableName]; }
		}

		public DataTable DailyNote
		{
			get { return Tables[DailyNoteTableName]; }
		}

		/// <summary>
		/// Reads the file written by Save; a missing file leaves the tables empty.
		/// </summary>
		public void Load(string path)
		{
			Clear();
			if (File.Exists(path))
			{
				ReadXml(path, XmlReadMode.IgnoreSchema);
			}
			AcceptChanges();
		}

		/// <summary>
		/// Writes the tables to the file, through a temporary file so that a failed write leaves
		/// the last good copy.
		/// </summary>
		public void Save(string path)
		{
			string temporaryPath = path + ".tmp";
			WriteXml(temporaryPath, XmlWriteMode.IgnoreSchema);
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			File.Move(temporaryPath, path);
			AcceptChanges();
		}
	}
}
