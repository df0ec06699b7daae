// Stands in for the DVDPROX2Lib DVDWriterPro2 COM class, the DVD and CD writer (a device, and
// no COM under Mono). It has one drive, which always holds a blank DVD-R: a disc written goes
// into a new folder "Disc N" under the folder that the environment variable PF_DISC_FOLDER
// names (by default "PhotoFinale Discs" in the temporary folder). WriteDisc copies the files of
// the ISO image on a worker thread and raises the events the program handles (preparing,
// progress, closing, complete, cancelled, error) on the thread that started the write, through
// its synchronisation context. Members no caller uses are not supported.
namespace DVDPROX2Lib
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Threading;

	[Guid("3C7D7ADC-8811-498E-BC71-DD11F4DFF285"), ClassInterface(ClassInterfaceType.None)]
	public class DVDWriterPro2Class : IDVDWriterPro2, DVDWriterPro2, _IDVDWriterPro2Events_Event
	{
		/// <summary>
		/// The environment variable naming the folder that receives the written discs.
		/// </summary>
		public const string DiscFolderSetting = "PF_DISC_FOLDER";

		private const int BlockSize = 2048;

		/// <summary>
		/// The blocks of a blank single layer DVD-R (4.7 GB).
		/// </summary>
		private const int DvdRBlocks = 2295104;

		/// <summary>
		/// The fastest speed of the drive in kB/s: 8x DVD.
		/// </summary>
		private const int MaxWriteSpeed = 11040;

		private readonly List<_IDVDWriterPro2Events> _sinks = new List<_IDVDWriterPro2Events>();

		/// <summary>
		/// The ISO image to write: each destination path on the disc with its source file.
		/// </summary>
		private readonly Dictionary<string, string> _items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		private bool _driveOpen;
		private volatile bool _writing;
		private volatile bool _cancel;
		private int _writeSpeed = MaxWriteSpeed;
		private bool _bufferProtection;
		private string _logFile;
		private string _licenseCode = "";
		private string _volumeIdentifier = "";
		private bool _testWrite;
		private bool _cacheImage;
		private bool _closeDisc;
		private bool _closeSession = true;
		private bool _dvdHighCompatibilityMode;
		private eWriteType _writeType = eWriteType.eWriteType_TAO;
		private eVolumeType _volumeType = eVolumeType.eVolType_Joliet;

		public event _IDVDWriterPro2Events_PreparingToWriteEventHandler PreparingToWrite;
		public event _IDVDWriterPro2Events_TrackWriteStatusEventHandler TrackWriteStatus;
		public event _IDVDWriterPro2Events_ClosingTrackEventHandler ClosingTrack;
		public event _IDVDWriterPro2Events_ClosingSessionEventHandler ClosingSession;
		public event _IDVDWriterPro2Events_ClosingDiscEventHandler ClosingDisc;
		public event _IDVDWriterPro2Events_WriteCompleteEventHandler WriteComplete;
		public event _IDVDWriterPro2Events_WriteCancelledEventHandler WriteCancelled;
		public event _IDVDWriterPro2Events_WriteErrorEventHandler WriteError;

		/// <summary>
		/// The folder that receives the written discs.
		/// </summary>
		public static string DiscFolder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(DiscFolderSetting);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "PhotoFinale Discs") : folder;
			}
		}

		#region Event sinks

		internal void Advise(_IDVDWriterPro2Events sink)
		{
			lock (_sinks)
				_sinks.Add(sink);
		}

		internal void Unadvise(_IDVDWriterPro2Events sink)
		{
			lock (_sinks)
				_sinks.Remove(sink);
		}

		/// <summary>
		/// Hands an event to the .NET handlers and the connected sinks on the starting thread's
		/// context, or at once when the write was started without one.
		/// </summary>
		private void Raise(SynchronizationContext context, Action<_IDVDWriterPro2Events> toSink, Action toHandlers)
		{
			SendOrPostCallback raise = delegate
			{
				toHandlers();
				_IDVDWriterPro2Events[] sinks;
				lock (_sinks)
					sinks = _sinks.ToArray();
				foreach (_IDVDWriterPro2Events sink in sinks)
					toSink(sink);
			};
			if (context != null)
				context.Post(raise, null);
			else
				raise(null);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The component's licence code. The stand-in has no licence of its own; it is kept.
		/// </summary>
		public virtual string LicenseCode
		{
			get { return _licenseCode; }
			set { _licenseCode = value; }
		}

		public virtual string VolumeIdentifier
		{
			get { return _volumeIdentifier; }
			set { _volumeIdentifier = value; }
		}

		/// <summary>
		/// A test write goes through every step and event but writes no files.
		/// </summary>
		public virtual bool TestWrite
		{
			get { return _testWrite; }
			set { _testWrite = value; }
		}

		public virtual bool CacheImage
		{
			get { return _cacheImage; }
			set { _cacheImage = value; }
		}

		/// <summary>
		/// Whether a write ends by closing the disc (ClosingDisc is raised).
		/// </summary>
		public virtual bool CloseDisc
		{
			get { return _closeDisc; }
			set { _closeDisc = value; }
		}

		/// <summary>
		/// Whether a write ends by closing its session (ClosingSession is raised).
		/// </summary>
		public virtual bool CloseSession
		{
			get { return _closeSession; }
			set { _closeSession = value; }
		}

		public virtual bool DVDHighCompatibilityMode
		{
			get { return _dvdHighCompatibilityMode; }
			set { _dvdHighCompatibilityMode = value; }
		}

		public virtual eWriteType WriteType
		{
			get { return _writeType; }
			set { _writeType = value; }
		}

		public virtual eVolumeType VolumeType
		{
			get { return _volumeType; }
			set { _volumeType = value; }
		}

		#endregion

		#region Drive

		/// <summary>
		/// Writes a line to the log file while logging is on.
		/// </summary>
		private void Log(string message)
		{
			string logFile = _logFile;
			if (logFile == null)
				return;
			try
			{
				File.AppendAllText(logFile, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
			}
			catch (Exception)
			{
			}
		}

		public virtual bool SetLogging(string sFileName, bool bEnable)
		{
			_logFile = bEnable ? sFileName : null;
			return true;
		}

		/// <summary>
		/// Finds the drive: its disc folder exists once this returns. False when it can't be made.
		/// </summary>
		public virtual bool InitDrives(bool bUseNTASPI)
		{
			try
			{
				Directory.CreateDirectory(DiscFolder);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual int GetDriveCount()
		{
			return 1;
		}

		public virtual bool IsDriveWriter(int lDriveIndex)
		{
			return lDriveIndex == 0;
		}

		public virtual string GetDriveLetter(int lDriveIndex)
		{
			return lDriveIndex == 0 ? "D" : "";
		}

		/// <summary>
		/// The drive's model, which names the folder that receives its discs.
		/// </summary>
		public virtual string GetDriveModel(int lDriveIndex)
		{
			return lDriveIndex == 0 ? "Disc folder " + DiscFolder : "";
		}

		public virtual bool OpenDrive(int lDriveIndex)
		{
			_driveOpen = lDriveIndex == 0;
			return _driveOpen;
		}

		/// <summary>
		/// Ejecting takes out the disc written; the drive then holds the next blank disc.
		/// </summary>
		public virtual bool EjectLoad(bool bLoad)
		{
			return _driveOpen;
		}

		/// <summary>
		/// A blank DVD-R while a drive is open.
		/// </summary>
		public virtual eMediaType GetMediaType()
		{
			return _driveOpen ? eMediaType.eMediaType_DVD_R : eMediaType.eMediaType_NoMedia;
		}

		/// <summary>
		/// The drive writes every kind of disc and protects against buffer underruns.
		/// </summary>
		public virtual bool GetDriveCapabilityFlag(eCapabilities DriveCapability)
		{
			return _driveOpen;
		}

		public virtual int GetMaxWriteSpeed()
		{
			return MaxWriteSpeed;
		}

		public virtual bool SetWriteSpeed(int lWriteSpeed)
		{
			_writeSpeed = Math.Min(lWriteSpeed, MaxWriteSpeed);
			return true;
		}

		public virtual bool SetBufferProtection(bool bUseBufferProtection)
		{
			_bufferProtection = bUseBufferProtection;
			return true;
		}

		public virtual int GetDiscFreeSpaceBlocks()
		{
			return _driveOpen ? DvdRBlocks : 0;
		}

		public virtual double ConvertBlocksToBytes(int lBlocks, eWriteType WriteType)
		{
			return (double)lBlocks * BlockSize;
		}

		/// <summary>
		/// A blank disc holds no file system.
		/// </summary>
		public virtual bool DoesFileSystemExist(eFileSystem fsType)
		{
			return false;
		}

		/// <summary>
		/// A blank disc has no track to import: false.
		/// </summary>
		public virtual bool ImportISOTrack(bool bImportJoliet)
		{
			return false;
		}

		#endregion

		#region ISO image

		public virtual void ClearISOImage()
		{
			_items.Clear();
		}

		private static string DiscPath(string sDestPath)
		{
			return sDestPath.Replace('/', '\\').TrimStart('\\');
		}

		public virtual bool DoesISOItemExist(string sDestPath)
		{
			return _items.ContainsKey(DiscPath(sDestPath));
		}

		/// <summary>
		/// Adds a file to the ISO image at its path on the disc. False when the source is no file.
		/// </summary>
		public virtual bool InsertISOItem(string sDestinationPath, string sSourcePath)
		{
			if (!File.Exists(sSourcePath) || DiscPath(sDestinationPath).Length == 0)
				return false;
			_items[DiscPath(sDestinationPath)] = sSourcePath;
			return true;
		}

		#endregion

		#region Writing

		/// <summary>
		/// Starts writing the ISO image to the disc; false when no drive is open, the image is
		/// empty or a write is running. The events report the rest.
		/// </summary>
		public virtual bool WriteDisc()
		{
			if (!_driveOpen || _items.Count == 0 || _writing)
				return false;
			_writing = true;
			_cancel = false;
			List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>(_items);
			SynchronizationContext context = SynchronizationContext.Current;
			Thread worker = new Thread(delegate() { Write(items, context); });
			worker.IsBackground = true;
			worker.Start();
			return true;
		}

		public virtual void CancelWrite()
		{
			_cancel = true;
		}

		private static int Blocks(long bytes)
		{
			return (int)((bytes + BlockSize - 1) / BlockSize);
		}

		/// <summary>
		/// The next "Disc N" folder not yet taken.
		/// </summary>
		private static string NextDisc()
		{
			int n = 1;
			while (Directory.Exists(Path.Combine(DiscFolder, "Disc " + n)))
				n++;
			return Path.Combine(DiscFolder, "Disc " + n);
		}

		private void Write(List<KeyValuePair<string, string>> items, SynchronizationContext context)
		{
			try
			{
				Raise(context, s => s.PreparingToWrite(), () => { if (PreparingToWrite != null) PreparingToWrite(); });
				string disc = NextDisc();
				Log("Writing " + items.Count + " files to " + disc + (_testWrite ? " (test)" : ""));

				long total = 0;
				foreach (KeyValuePair<string, string> item in items)
					total += File.Exists(item.Value) ? new FileInfo(item.Value).Length : 0;
				int totalBlocks = Blocks(total);
				long written = 0;

				foreach (KeyValuePair<string, string> item in items)
				{
					if (_cancel)
					{
						Log("Write cancelled");
						Raise(context, s => s.WriteCancelled(), () => { if (WriteCancelled != null) WriteCancelled(); });
						return;
					}
					string target = Path.Combine(disc, item.Key.Replace('\\', Path.DirectorySeparatorChar));
					try
					{
						if (!File.Exists(item.Value))
							throw new FileNotFoundException("The file to write is missing.", item.Value);
						if (!_testWrite)
						{
							Directory.CreateDirectory(Path.GetDirectoryName(target));
							File.Copy(item.Value, target, true);
						}
						written += new FileInfo(item.Value).Length;
					}
					catch (Exception e)
					{
						eWriteErrorType type = File.Exists(item.Value) ? eWriteErrorType.eWriteErrorType_Device : eWriteErrorType.eWriteErrorType_SourceFile;
						string info = item.Value + ": " + e.Message;
						Log("Write error: " + info);
						Raise(context, s => s.WriteError(type, eCDError.eCDError_WriteError, info, ""), () => { if (WriteError != null) WriteError(type, eCDError.eCDError_WriteError, info, ""); });
						return;
					}
					int done = Blocks(written);
					Raise(context, s => s.TrackWriteStatus(1, done, totalBlocks), () => { if (TrackWriteStatus != null) TrackWriteStatus(1, done, totalBlocks); });
				}

				Raise(context, s => s.ClosingTrack(1), () => { if (ClosingTrack != null) ClosingTrack(1); });
				if (_closeSession)
					Raise(context, s => s.ClosingSession(), () => { if (ClosingSession != null) ClosingSession(); });
				if (_closeDisc)
					Raise(context, s => s.ClosingDisc(), () => { if (ClosingDisc != null) ClosingDisc(); });
				Log("Write complete");
				Raise(context, s => s.WriteComplete(), () => { if (WriteComplete != null) WriteComplete(); });
			}
			finally
			{
				_writing = false;
			}
		}

		#endregion

		#region Not supported

		public virtual string VolumeSystemIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumeSetIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumePublisherIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumeDataPreparerIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumeApplicationIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumeCopyrightFileIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumeAbstractFileIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual string VolumeBiblioFileIdentifier { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual bool UseFileDates { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual eISOComplianceLevel ISOComplianceLevel { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual int BufferSizeBlocks { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual bool AutoVerify { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public virtual bool UseVersionDelimiters { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public virtual string GetVersion() { throw new NotSupportedException(); }
		public virtual string GetDriveVendor(int lDriveIndex) { throw new NotSupportedException(); }
		public virtual bool LockUnlock(bool bUnlock) { throw new NotSupportedException(); }
		public virtual bool EraseDisc(bool bQuickErase) { throw new NotSupportedException(); }
		public virtual bool CloseLastSession(bool bCloseDisc) { throw new NotSupportedException(); }
		public virtual string ConvertBlocksToMSFString(int lBlocks) { throw new NotSupportedException(); }
		public virtual int GetSessionCount() { throw new NotSupportedException(); }
		public virtual eSessionStatus GetLastSessionStatus() { throw new NotSupportedException(); }
		public virtual int GetISOVolumeSizeBlocks() { throw new NotSupportedException(); }
		public virtual int GetISOFileCount() { throw new NotSupportedException(); }
		public virtual int GetISODirectoryCount() { throw new NotSupportedException(); }
		public virtual int GetISODirectoryDepth() { throw new NotSupportedException(); }
		public virtual bool CloneDirectoryToISO(string sDestinationPath, string sSourcePath) { throw new NotSupportedException(); }
		public virtual bool RemoveISOItem(string sDestinationPath) { throw new NotSupportedException(); }
		public virtual bool RenameISOFile(string sDestinationPath, string sNewFileName) { throw new NotSupportedException(); }
		public virtual bool RenameISODirectory(string sOriginalDestPath, string sNewDirName) { throw new NotSupportedException(); }
		public virtual bool CreateISOImageFile(string sFileName) { throw new NotSupportedException(); }
		public virtual bool WriteISOImage(string sFileName) { throw new NotSupportedException(); }
		public virtual void EnumerateISOItems(string sParentDestPath) { throw new NotSupportedException(); }
		public virtual void ClearAudioTracks() { throw new NotSupportedException(); }
		public virtual int GetAudioTrackCount() { throw new NotSupportedException(); }
		public virtual int GetAudioVolumeSizeBlocks() { throw new NotSupportedException(); }
		public virtual bool RemoveAudioTrack(int lTrackNumber) { throw new NotSupportedException(); }
		public virtual bool InsertAudioTrack(string sFileName, int lTrack) { throw new NotSupportedException(); }
		public virtual void EnumerateAudioTracks() { throw new NotSupportedException(); }
		public virtual string GetATIPInfoString() { throw new NotSupportedException(); }
		public virtual eDiscStatus GetDiscStatus() { throw new NotSupportedException(); }
		public virtual eDiscType GetDiscType() { throw new NotSupportedException(); }
		public virtual string GetCacheFilePath() { throw new NotSupportedException(); }
		public virtual bool SetCacheFilePath(string newVal) { throw new NotSupportedException(); }
		public virtual string GetLibraryBuild() { throw new NotSupportedException(); }
		public virtual bool GetDriveCapabilityFlagByIndex(int lDriveIndex, eCapabilities DriveCapability) { throw new NotSupportedException(); }
		public virtual bool SetBootOptions(bool bEnableBootImage, string sBootImageFilePath, eBootablePlatform bpPlatform, eBootEmulation beEmulationType, short nSectors, short nLoadSegmentWord) { throw new NotSupportedException(); }
		public virtual void GetBootOptions(ref bool bEnableBootImage, ref string sBootImageFilePath, ref eBootablePlatform bpPlatform, ref eBootEmulation beEmulationType, ref short nSectors, ref short nLoadSegmentWord) { throw new NotSupportedException(); }
		public virtual int GetDiscTotalSpaceBlocks() { throw new NotSupportedException(); }
		public virtual int GetDiscUsedSpaceBlocks() { throw new NotSupportedException(); }
		public virtual bool IsMultiSessionAllowed() { throw new NotSupportedException(); }
		public virtual bool IsImportPermitted() { throw new NotSupportedException(); }
		public virtual bool SetExtAudioDecoder(string sDecoderPath) { throw new NotSupportedException(); }
		public virtual bool InsertVFISOItem(string sOriginalDestinationPath, string sVirtualDestinationPath) { throw new NotSupportedException(); }
		public virtual void SetISOFileCreationMode(bool bUseFAT32Chunking) { throw new NotSupportedException(); }

		public virtual event _IDVDWriterPro2Events_ISOItemAddedEventHandler ISOItemAdded { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ISOItemRemovedEventHandler ISOItemRemoved { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ISOItemRenamedEventHandler ISOItemRenamed { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ISODestPathChangedEventHandler ISODestPathChanged { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_EnumISOItemsEventHandler EnumISOItems { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ISOImageResetEventHandler ISOImageReset { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ReplaceImportedISOFileEventHandler ReplaceImportedISOFile { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_EraseDiscStartEventHandler EraseDiscStart { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_EraseDiscCompleteEventHandler EraseDiscComplete { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_CreatingDirectoriesEventHandler CreatingDirectories { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_EnumAudioTrackEventHandler EnumAudioTrack { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ReadingTrackFileEventHandler ReadingTrackFile { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_ReadingTrackFileErrorEventHandler ReadingTrackFileError { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_CachingStatusEventHandler CachingStatus { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_FileVerifyStartEventHandler FileVerifyStart { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_FileVerifyStatusEventHandler FileVerifyStatus { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }
		public virtual event _IDVDWriterPro2Events_FileVerifyCompleteEventHandler FileVerifyComplete { add { throw new NotSupportedException(); } remove { throw new NotSupportedException(); } }

		#endregion
	}
}
