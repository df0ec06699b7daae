/*
 * Turns each callback from the DVD writer component's event interface into an event raised on the
 * AxDVDWriterPro2 wrapper. AxDVDWriterPro2EventMulticaster implements
 * DVDPROX2Lib._IDVDWriterPro2Events and holds a reference to its parent wrapper. Each callback
 * copies its arguments into a matching args object, or a fresh EventArgs when it has none, and
 * passes the parent as sender to the parent's RaiseOn method for that event.
 * ReplaceImportedISOFile and FileVerifyStatus also copy one boolean back out of the args object
 * after the raise, so a handler's choice reaches the component. The delegates at the end give the
 * (sender, args) handler shape for each event that carries data.
 */
namespace AxDVDPROX2Lib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;


	// *** EVENT ARGS *** //

	///<summary>ISOItemAdded event args</summary>
  public class _IDVDWriterPro2Events_ISOItemAddedEvent
  {
    /// <summary>
    /// The fields are public and writable and keep the callback's parameter names, so handlers read
    /// the values exactly as the component delivered them, with no conversion.
    /// </summary>
    public string sParentDestPath;
    public string sItemDestPath;
    public string sItemName;
    public string sourceFilePath;
    public bool bIsDirectory;
    public System.DateTime dteFileDate;
    public int lFileSize;

    /// <summary>
    /// Copies each argument into the field of the same name. Handlers may change these fields, but
    /// the multicaster never reads this type back after the raise, so such changes go nowhere.
    /// </summary>
    public _IDVDWriterPro2Events_ISOItemAddedEvent(string sParentDestPath, string sItemDestPath, string sItemName, string sourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize)
    {
      this.sParentDestPath = sParentDestPath;
      this.sItemDestPath = sItemDestPath;
      this.sItemName = sItemName;
      this.sourceFilePath = sourceFilePath;
      this.bIsDirectory = bIsDirectory;
      this.dteFileDate = dteFileDate;
      this.lFileSize = lFileSize;
    }
  }

	///<summary>ISOItemRemoved event args</summary>
  public class _IDVDWriterPro2Events_ISOItemRemovedEvent
  {
    /// <summary>
    /// Unlike the added and enumerated item args, this type carries no parent path, source file,
    /// date or size, only the destination path, name and directory flag.
    /// </summary>
    public string sDestinationPath;
    public string sItemName;
    public bool bIsDirectory;

    public _IDVDWriterPro2Events_ISOItemRemovedEvent(string sDestinationPath, string sItemName, bool bIsDirectory)
    {
      this.sDestinationPath = sDestinationPath;
      this.sItemName = sItemName;
      this.bIsDirectory = bIsDirectory;
    }
  }

	///<summary>ISOItemRenamed event args</summary>
  public class _IDVDWriterPro2Events_ISOItemRenamedEvent
  {
    /// <summary>
    /// Both the old and the new destination path are kept, so a handler can find the entry under
    /// its old key and store it under the new one.
    /// </summary>
    public string sOldDestPath;
    public string sNewDestPath;
    public string sNewItemName;
    public bool bIsDirectory;
    public _IDVDWriterPro2Events_ISOItemRenamedEvent(string sOldDestPath, string sNewDestPath, string sNewItemName, bool bIsDirectory)
    {
      this.sOldDestPath = sOldDestPath;
      this.sNewDestPath = sNewDestPath;
      this.sNewItemName = sNewItemName;
      this.bIsDirectory = bIsDirectory;
    }
  }

	///<summary>ISODestPathChanged event args</summary>
  public class _IDVDWriterPro2Events_ISODestPathChangedEvent
  {
    /// <summary>
    /// Same field layout as the rename args but without a new item name.
    /// </summary>
    public string sOldDestPath;
    public string sNewDestPath;
    public bool bIsDirectory;

    public _IDVDWriterPro2Events_ISODestPathChangedEvent(string sOldDestPath, string sNewDestPath, bool bIsDirectory)
    {
      this.sOldDestPath = sOldDestPath;
      this.sNewDestPath = sNewDestPath;
      this.bIsDirectory = bIsDirectory;
    }
  }

	///<summary>EnumISOItems event args</summary>
  public class _IDVDWriterPro2Events_EnumISOItemsEvent
  {
    /// <summary>
    /// Has the same fields as the ISOItemAdded args, but the source path field is named
    /// sSourceFilePath here and sourceFilePath there. The two are separate types, so code shared
    /// between both handlers must read each one by its own field name.
    /// </summary>
    public string sParentDestPath;
    public string sItemDestPath;
    public string sItemName;
    public string sSourceFilePath;
    public bool bIsDirectory;
    public System.DateTime dteFileDate;
    public int lFileSize;
    public _IDVDWriterPro2Events_EnumISOItemsEvent(string sParentDestPath, string sItemDestPath, string sItemName, string sSourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize)
    {
      this.sParentDestPath = sParentDestPath;
      this.sItemDestPath = sItemDestPath;
      this.sItemName = sItemName;
      this.sSourceFilePath = sSourceFilePath;
      this.bIsDirectory = bIsDirectory;
      this.dteFileDate = dteFileDate;
      this.lFileSize = lFileSize;
    }
  }
	///<summary>ReplaceImportedISOFile event args</summary>
  public class _IDVDWriterPro2Events_ReplaceImportedISOFileEvent 
  {
    /// <summary>
    /// sDestPath, sNewSourcePath and sFileName carry input only, and nothing reads them back once
    /// the handlers have run.
    /// </summary>
    public string sDestPath;
    public string sNewSourcePath;
    public string sFileName;
    /// <summary>
    /// The only field here that the multicaster reads again after the handlers run. Its final value
    /// becomes the ref result of ReplaceImportedISOFile.
    /// </summary>
    public bool bReplaceFile;

    public _IDVDWriterPro2Events_ReplaceImportedISOFileEvent(string sDestPath, string sNewSourcePath, string sFileName, bool bReplaceFile)
    {
      this.sDestPath = sDestPath;
      this.sNewSourcePath = sNewSourcePath;
      this.sFileName = sFileName;
      this.bReplaceFile = bReplaceFile;
    }
  }

	///<summary>TrackWriteStatus event args</summary>
  public class _IDVDWriterPro2Events_TrackWriteStatusEvent 
  {
    /// <summary>
    /// The track number comes alongside the block counts, so a handler can keep progress per track
    /// when several tracks are written.
    /// </summary>
    public int lTrackNumber;
    /// <summary>
    /// A progress ratio is lBlocksWritten divided by lBlocksToWrite. For example, 500 of 2000 gives
    /// 25 percent. A handler doing this division must guard against lBlocksToWrite being 0, since
    /// this class passes the values through unchecked.
    /// </summary>
    public int lBlocksWritten;
    public int lBlocksToWrite;

    public _IDVDWriterPro2Events_TrackWriteStatusEvent(int lTrackNumber, int lBlocksWritten, int lBlocksToWrite)
    {
      this.lTrackNumber = lTrackNumber;
      this.lBlocksWritten = lBlocksWritten;
      this.lBlocksToWrite = lBlocksToWrite;
    }
  }

	///<summary>ClosingTrack event args</summary>
  public class _IDVDWriterPro2Events_ClosingTrackEvent 
  {
    public int lTrackNumber;
    public _IDVDWriterPro2Events_ClosingTrackEvent(int lTrackNumber)
    {
      this.lTrackNumber = lTrackNumber;
    }
  }

	///<summary>WriteError event args</summary>
  public class _IDVDWriterPro2Events_WriteErrorEvent 
  {
    /// <summary>
    /// writeError and driveError are the component's own enum types, passed through unchanged, so
    /// handlers switch on DVDPROX2Lib values directly.
    /// </summary>
    public DVDPROX2Lib.eWriteErrorType writeError;
    public DVDPROX2Lib.eCDError driveError;
    /// <summary>
    /// The two string fields hold whatever text the component sent, and nothing here checks them
    /// for null.
    /// </summary>
    public string sErrorInfo;
    public string sSenseInfo;
    public _IDVDWriterPro2Events_WriteErrorEvent(DVDPROX2Lib.eWriteErrorType writeError, DVDPROX2Lib.eCDError driveError, string sErrorInfo, string sSenseInfo)
    {
      this.writeError = writeError;
      this.driveError = driveError;
      this.sErrorInfo = sErrorInfo;
      this.sSenseInfo = sSenseInfo;
    }
  }
  
	///<summary>EnumAudioTrack event args</summary>
  public class _IDVDWriterPro2Events_EnumAudioTrackEvent 
  {
    public string sFileName;
    /// <summary>
    /// Size is reported twice, in blocks and in bytes, both as 32-bit ints taken as given.
    /// </summary>
    public int lTotalSizeBlocks;
    public int lTotalSizeBytes;
    public int lTrackNumber;
    public DVDPROX2Lib.eAudioFormatType aftType;
    public _IDVDWriterPro2Events_EnumAudioTrackEvent(string sFileName, int lTotalSizeBlocks, int lTotalSizeBytes, int lTrackNumber, DVDPROX2Lib.eAudioFormatType aftType)
    {
      this.sFileName = sFileName;
      this.lTotalSizeBlocks = lTotalSizeBlocks;
      this.lTotalSizeBytes = lTotalSizeBytes;
      this.lTrackNumber = lTrackNumber;
      this.aftType = aftType;
    }
  }

	///<summary>ReadingTrackFile event args</summary>
  public class _IDVDWriterPro2Events_ReadingTrackFileEvent 
  {
    public string sFileName;
    /// <summary>
    /// Comes with the file name and track number, so a handler can show which file of which track
    /// is being read.
    /// </summary>
    public int lFileIndex;
    public int lTrackNumber;
    public _IDVDWriterPro2Events_ReadingTrackFileEvent(string sFileName, int lFileIndex, int lTrackNumber)
    {
      this.sFileName = sFileName;
      this.lFileIndex = lFileIndex;
      this.lTrackNumber = lTrackNumber;
    }
  }

	///<summary>ReadingTrackFileError event args</summary>
  public class _IDVDWriterPro2Events_ReadingTrackFileErrorEvent 
  {
    /// <summary>
    /// Pairs the component's error code with the file and track it concerns, all copied unchanged.
    /// </summary>
    public DVDPROX2Lib.eTrackFileError trackFileError;
    public string sFileName;
    public int lTrackNumber;
    public _IDVDWriterPro2Events_ReadingTrackFileErrorEvent(DVDPROX2Lib.eTrackFileError trackFileError, string sFileName, int lTrackNumber)
    {
      this.trackFileError = trackFileError;
      this.sFileName = sFileName;
      this.lTrackNumber = lTrackNumber;
    }
  }

	///<summary>CachingStatus event args</summary>
  public class _IDVDWriterPro2Events_CachingStatusEvent 
  {
    /// <summary>
    /// A short taken straight from the callback. This class neither clamps nor checks its range.
    /// </summary>
    public short nPercentComplete;
    public _IDVDWriterPro2Events_CachingStatusEvent(short nPercentComplete)
    {
      this.nPercentComplete = nPercentComplete;
    }
  }

	///<summary>FileVerifyStart event args</summary>
  public class _IDVDWriterPro2Events_FileVerifyStartEvent 
  {
    public int lFilesToCompare;
    public _IDVDWriterPro2Events_FileVerifyStartEvent(int lFilesToCompare)
    {
      this.lFilesToCompare = lFilesToCompare;
    }
  }

	///<summary>FileVerifyStatus event args</summary>
  public class _IDVDWriterPro2Events_FileVerifyStatusEvent 
  {
    public string sItemDestPath;
    public string sSourceFilePath;
    /// <summary>
    /// Byte progress within the current file, while lCurrentFile and lFilesToCompare give progress
    /// across all files. For example, 3 of 8 files with 1024 of 4096 bytes means the fourth file is
    /// a quarter compared.
    /// </summary>
    public int lFileBytesCompared;
    public int lFileSizeTotal;
    public DVDPROX2Lib.eVerifyStatus fvStatus;
    public int lCurrentFile;
    public int lFilesToCompare;
    /// <summary>
    /// Starts with the value the component passed in. A handler that sets it to true asks the
    /// component to stop, because FileVerifyStatus copies it back to its ref parameter.
    /// </summary>
    public bool bCancel;
    //OUT
    public _IDVDWriterPro2Events_FileVerifyStatusEvent(string sItemDestPath, string sSourceFilePath, int lFileBytesCompared, int lFileSizeTotal, DVDPROX2Lib.eVerifyStatus fvStatus, int lCurrentFile, int lFilesToCompare, bool bCancel)
    {
      this.sItemDestPath = sItemDestPath;
      this.sSourceFilePath = sSourceFilePath;
      this.lFileBytesCompared = lFileBytesCompared;
      this.lFileSizeTotal = lFileSizeTotal;
      this.fvStatus = fvStatus;
      this.lCurrentFile = lCurrentFile;
      this.lFilesToCompare = lFilesToCompare;
      this.bCancel = bCancel;
    }
  }

	///<summary>FileVerifyComplete event args</summary>
  public class _IDVDWriterPro2Events_FileVerifyCompleteEvent 
  {
    /// <summary>
    /// Both counts are passed through unchanged from the completion callback.
    /// </summary>
    public int lFilesCompared;
    public int lFilesMatched;
    public _IDVDWriterPro2Events_FileVerifyCompleteEvent(int lFilesCompared, int lFilesMatched)
    {
      this.lFilesCompared = lFilesCompared;
      this.lFilesMatched = lFilesMatched;
    }
  }

	/// <summary>
	/// ClassInterfaceType.None stops interop from generating a class interface, so the only
	/// COM-visible surface is the implemented _IDVDWriterPro2Events interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
		public class AxDVDWriterPro2EventMulticaster : DVDPROX2Lib._IDVDWriterPro2Events
	{
		
		/// <summary>
		/// Set once in the constructor and never changed. The constructor does not check for null,
		/// so a null parent makes every callback throw a NullReferenceException when it calls a
		/// RaiseOn method.
		/// </summary>
		private AxDVDWriterPro2 parent;
		
		/// <summary>
		/// Must be given the wrapper whose RaiseOn methods should fire, because every callback
		/// below sends through this reference.
		/// </summary>
		public AxDVDWriterPro2EventMulticaster(AxDVDWriterPro2 parent)
		{
			this.parent = parent;
		}
		
		/// <summary>
		/// Every callback is virtual. An override that does not call the base method keeps that
		/// event from reaching the parent's handlers.
		/// </summary>
		public virtual void ISOItemAdded(string sParentDestPath, string sItemDestPath, string sItemName, string sourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize)
		{
			_IDVDWriterPro2Events_ISOItemAddedEvent e = new _IDVDWriterPro2Events_ISOItemAddedEvent(sParentDestPath, sItemDestPath, sItemName, sourceFilePath, bIsDirectory, dteFileDate, lFileSize);

			// The parent is passed as sender, so handlers receive the wrapper control, not this
			// multicaster.
			parent.RaiseOnISOItemAdded(parent, e);
		}
		
		public virtual void ISOItemRemoved(string sDestinationPath, string sItemName, bool bIsDirectory)
		{
			_IDVDWriterPro2Events_ISOItemRemovedEvent e = new _IDVDWriterPro2Events_ISOItemRemovedEvent(sDestinationPath, sItemName, bIsDirectory);

			parent.RaiseOnISOItemRemoved(parent, e);
		}
		
		public virtual void ISOItemRenamed(string sOldDestPath, string sNewDestPath, string sNewItemName, bool bIsDirectory)
		{
			_IDVDWriterPro2Events_ISOItemRenamedEvent e = new _IDVDWriterPro2Events_ISOItemRenamedEvent(sOldDestPath, sNewDestPath, sNewItemName, bIsDirectory);

			parent.RaiseOnISOItemRenamed(parent, e);
		}
		
		public virtual void ISODestPathChanged(string sOldDestPath, string sNewDestPath, bool bIsDirectory)
		{
			_IDVDWriterPro2Events_ISODestPathChangedEvent e = new _IDVDWriterPro2Events_ISODestPathChangedEvent(sOldDestPath, sNewDestPath, bIsDirectory);

			parent.RaiseOnISODestPathChanged(parent, e);
		}
		
		public virtual void EnumISOItems(string sParentDestPath, string sItemDestPath, string sItemName, string sSourceFilePath, bool bIsDirectory, System.DateTime dteFileDate, int lFileSize)
		{
			_IDVDWriterPro2Events_EnumISOItemsEvent e = new _IDVDWriterPro2Events_EnumISOItemsEvent(sParentDestPath, sItemDestPath, sItemName, sSourceFilePath, bIsDirectory, dteFileDate, lFileSize);

			parent.RaiseOnEnumISOItems(parent, e);
		}
		
		public virtual void ISOImageReset()
		{
			// Callbacks without data pass an empty EventArgs, so these events follow the usual
			// (sender, EventArgs) pattern.
			EventArgs e = new EventArgs();

			parent.RaiseOnISOImageReset(parent, e);
		}
		
		/// <summary>
		/// One of two callbacks whose ref parameter lets handlers answer the component.
		/// </summary>
		public virtual void ReplaceImportedISOFile(string sDestPath, string sNewSourcePath, string sFileName,  ref bool bReplaceFile)
		{
			// The args object starts with the component's incoming value. A handler that never
			// touches bReplaceFile therefore returns it unchanged. For example, true in with no
			// handler action gives true out.
			_IDVDWriterPro2Events_ReplaceImportedISOFileEvent e = new _IDVDWriterPro2Events_ReplaceImportedISOFileEvent(sDestPath, sNewSourcePath,  sFileName, bReplaceFile);
			parent.RaiseOnReplaceImportedISOFile(parent, e);
			// Must run after the raise to carry the handlers' decision back through the ref
			// parameter. If a handler throws, this line is skipped and the ref value stays as it
			// came in.
			bReplaceFile = e.bReplaceFile;
		}
		
		/// <summary>
		/// This callback and the remaining parameterless ones just before TrackWriteStatus all
		/// follow the ISOImageReset pattern, each calling its own RaiseOn method.
		/// </summary>
		public virtual void ClosingDisc()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnClosingDisc(parent, e);
		}
		
		public virtual void ClosingSession()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnClosingSession(parent, e);
		}
		
		public virtual void EraseDiscStart()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnEraseDiscStart(parent, e);
		}
		
		public virtual void EraseDiscComplete()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnEraseDiscComplete(parent, e);
		}
		
		public virtual void WriteCancelled()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnWriteCancelled(parent, e);
		}
		
		public virtual void WriteComplete()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnWriteComplete(parent, e);
		}
		
		public virtual void PreparingToWrite()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnPreparingToWrite(parent, e);
		}
		
		public virtual void CreatingDirectories()
		{
			EventArgs e = new EventArgs();

			parent.RaiseOnCreatingDirectories(parent, e);
		}
		
		/// <summary>
		/// Raised once per status callback with no throttling, so a handler's cost is paid each
		/// time the component reports progress.
		/// </summary>
		public virtual void TrackWriteStatus(int lTrackNumber, int lBlocksWritten, int lBlocksToWrite)
		{
			_IDVDWriterPro2Events_TrackWriteStatusEvent e = new _IDVDWriterPro2Events_TrackWriteStatusEvent(lTrackNumber, lBlocksWritten, lBlocksToWrite);

			parent.RaiseOnTrackWriteStatus(parent, e);
		}
		
		public virtual void ClosingTrack(int lTrackNumber)
		{
			_IDVDWriterPro2Events_ClosingTrackEvent e = new _IDVDWriterPro2Events_ClosingTrackEvent(lTrackNumber);

			parent.RaiseOnClosingTrack(parent, e);
		}
		
		/// <summary>
		/// Builds the args from all four values as they arrive and raises the event. This callback
		/// returns nothing to the component.
		/// </summary>
		public virtual void WriteError(DVDPROX2Lib.eWriteErrorType writeError, DVDPROX2Lib.eCDError driveError, string sErrorInfo, string sSenseInfo)
		{
			_IDVDWriterPro2Events_WriteErrorEvent e = new _IDVDWriterPro2Events_WriteErrorEvent(writeError, driveError, sErrorInfo, sSenseInfo);

			parent.RaiseOnWriteError(parent, e);
		}
		
		/// <summary>
		/// Track info is only passed through to handlers, and no list of tracks is built here.
		/// </summary>
		public virtual void EnumAudioTrack(string sFileName, int lTotalSizeBlocks, int lTotalSizeBytes, int lTrackNumber, DVDPROX2Lib.eAudioFormatType aftType)
		{
			_IDVDWriterPro2Events_EnumAudioTrackEvent e = new _IDVDWriterPro2Events_EnumAudioTrackEvent(sFileName, lTotalSizeBlocks, lTotalSizeBytes, lTrackNumber, aftType);

			parent.RaiseOnEnumAudioTrack(parent, e);
		}
		
		public virtual void ReadingTrackFile(string sFileName, int lFileIndex, int lTrackNumber)
		{
			_IDVDWriterPro2Events_ReadingTrackFileEvent e = new _IDVDWriterPro2Events_ReadingTrackFileEvent(sFileName, lFileIndex, lTrackNumber);

			parent.RaiseOnReadingTrackFile(parent, e);
		}
		
		/// <summary>
		/// Passes the error to handlers and returns nothing to the component.
		/// </summary>
		public virtual void ReadingTrackFileError(DVDPROX2Lib.eTrackFileError trackFileError, string sFileName, int lTrackNumber)
		{
			_IDVDWriterPro2Events_ReadingTrackFileErrorEvent e = new _IDVDWriterPro2Events_ReadingTrackFileErrorEvent(trackFileError, sFileName, lTrackNumber);

			parent.RaiseOnReadingTrackFileError(parent, e);
		}
		
		/// <summary>
		/// Raises the parent's caching event with the percentage exactly as received.
		/// </summary>
		public virtual void CachingStatus(short nPercentComplete)
		{
			_IDVDWriterPro2Events_CachingStatusEvent e = new _IDVDWriterPro2Events_CachingStatusEvent(nPercentComplete);

			parent.RaiseOnCachingStatus(parent, e);
		}
		
		/// <summary>
		/// Passes the total file count on before any FileVerifyStatus callbacks for that run.
		/// </summary>
		public virtual void FileVerifyStart(int lFilesToCompare)
		{
			_IDVDWriterPro2Events_FileVerifyStartEvent e = new _IDVDWriterPro2Events_FileVerifyStartEvent(lFilesToCompare);

			parent.RaiseOnFileVerifyStart(parent, e);
		}
		
		public virtual void FileVerifyStatus(string sItemDestPath, string sSourceFilePath, int lFileBytesCompared, int lFileSizeTotal, DVDPROX2Lib.eVerifyStatus fvStatus, int lCurrentFile, int lFilesToCompare, ref bool bCancel)
		{
			// Seeds the args with the incoming bCancel, so the component's own value survives when
			// no handler changes it.
			_IDVDWriterPro2Events_FileVerifyStatusEvent e = new _IDVDWriterPro2Events_FileVerifyStatusEvent(sItemDestPath, sSourceFilePath, lFileBytesCompared, lFileSizeTotal, fvStatus, lCurrentFile, lFilesToCompare, bCancel);
			parent.RaiseOnFileVerifyStatus(parent, e);
			// Copies the handlers' final bCancel back out. Without this step, a cancel set in a
			// handler would never reach the component.
			bCancel = e.bCancel;
		}
		
		public virtual void FileVerifyComplete(int lFilesCompared, int lFilesMatched)
		{
			// Closes the verify sequence begun by FileVerifyStart with the final counts.
			_IDVDWriterPro2Events_FileVerifyCompleteEvent e = new _IDVDWriterPro2Events_FileVerifyCompleteEvent(lFilesCompared, lFilesMatched);

			parent.RaiseOnFileVerifyComplete(parent, e);
		}
		}
    /// <summary>
    /// Each delegate takes an object sender and the matching args class. Parameterless events have
    /// no delegate here because they carry a plain EventArgs.
    /// </summary>
    public delegate void _IDVDWriterPro2Events_CachingStatusEventHandler(object sender, _IDVDWriterPro2Events_CachingStatusEvent e);
    public delegate void _IDVDWriterPro2Events_ClosingTrackEventHandler(object sender, _IDVDWriterPro2Events_ClosingTrackEvent e);
    public delegate void _IDVDWriterPro2Events_EnumAudioTrackEventHandler(object sender, _IDVDWriterPro2Events_EnumAudioTrackEvent e);
    public delegate void _IDVDWriterPro2Events_EnumISOItemsEventHandler(object sender, _IDVDWriterPro2Events_EnumISOItemsEvent e);
    public delegate void _IDVDWriterPro2Events_FileVerifyCompleteEventHandler(object sender, _IDVDWriterPro2Events_FileVerifyCompleteEvent e);
    public delegate void _IDVDWriterPro2Events_FileVerifyStartEventHandler(object sender, _IDVDWriterPro2Events_FileVerifyStartEvent e);
    /// <summary>
    /// A handler for this delegate can set e.bCancel, and that is the only field the multicaster
    /// reads back for this event.
    /// </summary>
    public delegate void _IDVDWriterPro2Events_FileVerifyStatusEventHandler(object sender, _IDVDWriterPro2Events_FileVerifyStatusEvent e);
    public delegate void _IDVDWriterPro2Events_ISODestPathChangedEventHandler(object sender, _IDVDWriterPro2Events_ISODestPathChangedEvent e);
    public delegate void _IDVDWriterPro2Events_ISOItemAddedEventHandler(object sender, _IDVDWriterPro2Events_ISOItemAddedEvent e);
    public delegate void _IDVDWriterPro2Events_ISOItemRemovedEventHandler(object sender, _IDVDWriterPro2Events_ISOItemRemovedEvent e);
    public delegate void _IDVDWriterPro2Events_ISOItemRenamedEventHandler(object sender, _IDVDWriterPro2Events_ISOItemRenamedEvent e);
    public delegate void _IDVDWriterPro2Events_ReadingTrackFileErrorEventHandler(object sender, _IDVDWriterPro2Events_ReadingTrackFileErrorEvent e);
    public delegate void _IDVDWriterPro2Events_ReadingTrackFileEventHandler(object sender, _IDVDWriterPro2Events_ReadingTrackFileEvent e);
    /// <summary>
    /// A handler for this delegate answers through e.bReplaceFile, which is copied back to the
    /// component after the raise.
    /// </summary>
    public delegate void _IDVDWriterPro2Events_ReplaceImportedISOFileEventHandler(object sender, _IDVDWriterPro2Events_ReplaceImportedISOFileEvent e);
    public delegate void _IDVDWriterPro2Events_TrackWriteStatusEventHandler(object sender, _IDVDWriterPro2Events_TrackWriteStatusEvent e);
    public delegate void _IDVDWriterPro2Events_WriteErrorEventHandler(object sender, _IDVDWriterPro2Events_WriteErrorEvent e);


}
