using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using Normero.Storage.Agent;
using Normero.Platform;
using Normero.Platform.Diagnostics;
using Normero.Platform.My;
using Normero.Storage.IO;

namespace Normero.Storage
{
    /// <summary>
    /// Implements basic upload and download mechanism for the Normero remote file storage subsystem to the file storage mechanism.
    /// </summary>
    public class DefaultFileTransferProvider:
		   IFileTransferProvider
    {
        private const int Kilobyte = 1024;
        /// <summary>
        /// 512,000 bytes (500 x 1024) per chunk unless a chunk size is given to the constructor or
        /// set through ChunkSize.
        /// </summary>
        private const int DefaultChunkSize = Kilobyte * 500;
        private FileTransferState _state;
        private TimeSpan _expiration;
        private int _chunkSize;

        /// <summary>
        /// Occurs immediately before the set of files are sent to the server.  This allows the caller to specify the total
        /// bytes to be uploaded if file sizes are not specified.
        /// </summary>
        public event CalculateTransferLengthEventHandler CalculateUploadLength;

        /// <summary>
        /// Occurs immediately before the set of files are about to be retrieved from the server.  This allows the caller to specify the total
        /// bytes to be downloaded if file sizes are not specified.
        /// </summary>
        public event CalculateTransferLengthEventHandler CalculateDownloadLength;

        /// <summary>
        /// Occurs immediately before a file is sent to the server.  This allows the caller perform some action before
        /// the file is uploaded.  Typically this event is used to switch out the contents of a file before a backup
        /// occurs.
        /// </summary>
        public event BeforeFileTransferEventHandler BeforeFileUpload;

        /// <summary>
        /// Occurs immediately before a file is retrieved from the server.  This allows the caller perform some action before
        /// the file is downloaded.
        /// </summary>
        public event BeforeFileTransferEventHandler BeforeFileDownload;

        /// <summary>
        /// Occurs when the current state of the file transfer provider changes.  This typically occurs when uploading
        /// downloading, or finished backing up the files.
        /// </summary>
        public event TransferStateChangedEventHandler TransferStateChanged;

        /// <summary>
        /// Occurs when the current transfer of file information.  This event contains progress information about how
        /// many files have been transferred, the current bytes that have been transferred as well as the estimated
        /// total bytes to be transferred based on the available information from all of the FileInfo objects.
        /// </summary>
        public event FileTransferProgressEventHandler FileTransferProgress;

        /// <summary>
        /// Allows some additional cleanup methods to occur immediately after a file has been successfully uploaded or downloaded.
        /// </summary>
        public event FileTransferCompleteEventHandler FileTransferComplete;

        /// <summary>
        /// Acquires a new instance of the DefaultFileTransferProvider
        /// </summary>
        public DefaultFileTransferProvider() : this(DefaultChunkSize, TimeSpan.Zero) { }

        /// <summary>
        /// Acquires a new instance of the DefaultFileTransferProvider
        /// </summary>
        public DefaultFileTransferProvider(TimeSpan expiration) : this(DefaultChunkSize, expiration) { }

        /// <summary>
        /// Acquires a new instance of the DefaultFileTransferProvider
        /// </summary>
        public DefaultFileTransferProvider(int chunkSize, TimeSpan expiration)
        {
            _chunkSize = chunkSize;
            _expiration = expiration;
        }

        /// <summary>
        /// Acquires the current state of the file transfer provider.
        /// </summary>
        public FileTransferState TransferState
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// Sets the current transfer state to a new value, raising a transfer changed event if the state has been updated.
        /// </summary>
        protected void SetState(FileTransferState transferState)
        {
            // The event is raised only on an actual change, so setting the same state twice
            // notifies listeners once.
            if (_state != transferState)
            {
                _state = transferState;
                OnTransferStateChanged(new TransferStateChangedEventArgs(_state));
            }
        }

        /// <summary>
        /// Raises the CalculateUploadLength event.  This event allows the caller to calculate the total length of the files.  If this is not specified, then the commands should specify the file sizes and the total will be calculated.
        /// </summary>
        protected virtual void OnCalculateUploadLength(CalculateTransferLengthEventArgs e)
        {
            if (CalculateUploadLength != null) CalculateUploadLength(this, e);
            // A handler that leaves Length below 1 falls back to summing the command lengths, so
            // with no handler the commands must already carry their sizes or the total is zero and
            // nothing is uploaded.
            if (e.Length < 1)
            {
                e.Length = 0;
                foreach (FileTransferCommand command in e.Commands)
                {
					e.Length += command.Length;
                }
            }
        }

        /// <summary>
        /// Raises the CalculateDownloadLength event.  This event allows the caller to calculate the total length of the files.  If this is not specified, valid local copies supply their own lengths and the lengths of all other files are requested from the server.
        /// </summary>
        protected virtual void OnCalculateDownloadLength(CalculateTransferLengthEventArgs e)
        {
            if (CalculateDownloadLength != null) CalculateDownloadLength(this, e);
            // Without a handler-supplied length, each download length comes from the local copy
            // when it is still valid, otherwise from the server in one batched request.
            if (e.Length < 1)
            {
                ArrayList downloads = new ArrayList();
                e.Length = 0;
                foreach (FileTransferCommand command in e.Commands)
                {
					if (command is FileDownloadCommand)
                    {
                        FileDownloadCommand download = (FileDownloadCommand)command;
                        FileInfo fi = new FileInfo(download.FileName);
						// An Expiration of zero means a local copy never expires; otherwise a copy
						// stays valid while its last write time plus Expiration is later than now.
						// With a one hour expiration, a file written at 10:00 is reused until
						// 11:00.
						if (fi.Exists && (_expiration == TimeSpan.Zero || fi.LastWriteTime.Add(_expiration) > DateTime.Now))
                        {
                            download.SetLength(fi.Length);
                        }
                        else
                        {
                            downloads.Add(download);
                        }
                    }
                }
                ArrayList fileIds = new ArrayList();
                foreach (FileDownloadCommand download in downloads)
                {
                    fileIds.Add(download.FileId);
                }
                // The server lengths are assigned back by position, so the id array and the
                // downloads list must keep the same order. The agent answers an empty id list
                // without calling the service.
                long[] lengths = FileAgent.Instance.GetFileLengths((int[])fileIds.ToArray(typeof(int)));
                int index = 0;
                foreach (FileDownloadCommand download in downloads)
                {
                    download.SetLength(lengths[index]);
                    index++;
                }
                // Non-download commands still count toward the total using whatever Length they
                // already hold.
                foreach (FileTransferCommand command in e.Commands)
                {
					e.Length += command.Length;
                }
            }
        }

        /// <summary>
		/// Raises the BeforeFileUpload event.  This allows the caller to modify the source file before it is uploaded.
        /// </summary>
        protected virtual void OnBeforeFileUpload(BeforeFileTransferEventArgs e)
        {
            if (BeforeFileUpload != null) BeforeFileUpload(this, e);
        }

        /// <summary>
		/// Raises the BeforeFileDownload event.  This allows the caller to do anything else before the file is downloaded.
        /// </summary>
        protected virtual void OnBeforeFileDownload(BeforeFileTransferEventArgs e)
        {
            if (BeforeFileDownload != null) BeforeFileDownload(this, e);
        }

        /// <summary>
        /// Raises the TransferStateChanged event.  This event allows callers to be notified when the file transfer is transitioned from one state to another, for example moving from backing up, to completed.
        /// </summary>
        protected virtual void OnTransferStateChanged(TransferStateChangedEventArgs e)
        {
            if (TransferStateChanged != null) TransferStateChanged(this, e);
        }

        /// <summary>
        /// Each failure is traced and skipped so one locked or missing file does not stop the rest
        /// from being deleted.
        /// </summary>
        private void DeleteClientFiles(FileTransferCommandCollection commands)
        {
			foreach (FileTransferCommand command in commands)
            {
				try
				{
					if (File.Exists(command.FileName))
					{
						File.Delete(command.FileName);
					}
				}
                catch (Exception ex)
                {
                    Log.Trace(ex);
                }
            }
        }

        /// <summary>
		/// Downloads a collection of files to the local filesystem or a network path
        /// </summary>
        public bool Download(FileTransferCommandCollection commands)
        {
            bool cancel = false;
            try
            {
                SetState(FileTransferState.Downloading);
                if (commands.Count > 0)
                {
                    CalculateTransferLengthEventArgs e = new CalculateTransferLengthEventArgs(commands);
                    OnCalculateDownloadLength(e);
                    // A total of zero skips the transfer entirely, and the method returns false as
                    // though not cancelled.
                    if (e.Length > 0)
                    {
                        cancel = OnDownload(e.Length, commands);
                    }
                }
                return cancel;
            }
            catch
            {
                // Failed is set before rethrowing so the finally block does not overwrite it with
                // Finished.
                SetState(FileTransferState.Failed);
                throw;
            }
            finally
            {
				// Only a transfer still in the Downloading state becomes Finished; Cancelled and
				// Failed are kept.
				if (TransferState == FileTransferState.Downloading)
				{
					SetState(FileTransferState.Finished);
				}
            }
        }

        /// <summary>
        /// Downloads each file to a temporary file and moves it into place once it is complete.  Local copies that have
        /// not expired are kept.  Returns true when the transfer was cancelled.
        /// </summary>
        protected virtual bool OnDownload(long totalBytes, FileTransferCommandCollection commands)
        {
			long totalBytesTransferred = 0;
            int fileCount = 0;
            foreach (FileTransferCommand command in commands)
            {
                if (command is FileDownloadCommand)
                {
                    FileDownloadCommand download = (FileDownloadCommand)command;
                    FileInfo targetFi = new FileInfo(download.FileName);
					// This check repeats the one used when calculating lengths, so a file that
					// expires between the two checks is downloaded with a server length.
					if (targetFi.Exists && (_expiration == TimeSpan.Zero || targetFi.LastWriteTime.Add(_expiration) > DateTime.Now))
                    {
						totalBytesTransferred += command.Length;
						// A reused local copy is reported as fully transferred in one step, but
						// fileCount is not incremented for it.
						if (PublishProgress(command, totalBytesTransferred, totalBytes, command.Length, command.Length, fileCount, commands.Count)) return true;
						OnFileTransferComplete(new FileTransferCompleteEventArgs(download.FileId, command));
						continue;
                    }
                    // The download goes to a .tmp file next to the target so a partial transfer
                    // never replaces a valid local copy.
                    FileInfo tempFile = new FileInfo(Path.ChangeExtension(targetFi.FullName, ".tmp"));
                    Normero.Platform.My.FileSystem.EnsurePathExists(tempFile.DirectoryName);
                    bool publish = false;
                    try
                    {
                        OnBeforeFileDownload(new BeforeFileTransferEventArgs(command));
                        fileCount++;
						using (FileStream fs = tempFile.Open(
							FileMode.Create,
							System.IO.FileAccess.Write,
							FileShare.ReadWrite
						))
						{
							long total = download.Length;
							long num = 0;
							// The temporary file is sized to the expected length up front, which
							// relies on the length from OnCalculateDownloadLength matching the
							// remote file.
							fs.SetLength(total);
							using(RemoteFileStream src = RemoteFile.Open(download.FileId)) {
								// The loop ends only when the expected byte count has been
								// received; it ends early on cancellation or when the remote
								// stream ends first.
								while (num < total)
								{
									byte[] temp = new byte[ChunkSize];
									int offset = src.Read(temp, 0, temp.Length);
									if (offset == 0) throw new IOException("The remote file ended before the expected length was read.");
									fs.Write(temp, 0, offset);
									totalBytesTransferred += offset;
									num += offset;
									// Returning here on cancel leaves publish false, so the
									// finally block deletes the partial temporary file.
									if (PublishProgress(command, totalBytesTransferred, totalBytes, num, total, fileCount, commands.Count)) return true;
								}
							}
						}
                        publish = true;
                    }
                    finally
                    {
                        if (tempFile.Exists)
                        {
                            if (publish)
                            {
								// The existing target is deleted first because FileInfo.MoveTo
								// fails when the destination already exists.
								if (targetFi.Exists) targetFi.Delete();
                                tempFile.MoveTo(targetFi.FullName);
                                OnFileTransferComplete(new FileTransferCompleteEventArgs(download.FileId, command));
                            }
                            else
                            {
								tempFile.Delete();
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uploads a collection of FileInfo objects to the data provider.
        /// This action fires a variety of events that wrap the upload processing including
        /// the: Calculate, Transfer, FileTransfer, and FileTransferComplete events.
        /// </summary>
        public bool Upload(FileTransferCommandCollection commands)
        {
            SetState(FileTransferState.Uploading);
            bool cancel = false;
            if (commands.Count > 0)
            {
                CalculateTransferLengthEventArgs e = new CalculateTransferLengthEventArgs(commands);
                OnCalculateUploadLength(e);
                if (e.Length > 0)
                {
                    cancel = OnUpload(e.Length, commands);
                }
            }
			// Only a transfer still in the Uploading state becomes Finished, so a cancellation
			// raised by progress handlers is kept.
			if (TransferState == FileTransferState.Uploading)
			{
				SetState(FileTransferState.Finished);
			}

			return cancel;
        }
		
		private bool PublishProgress(FileTransferCommand command, long totalBytesTransferred, long totalBytes, long totalFileBytesTransferred, long totalFileBytes, int fileCount, int filesTotal) {
			FileTransferProgressEventArgs e = new FileTransferProgressEventArgs();
			e.Command = command;
			// Both ratios are float divisions: 256,000 of 1,024,000 bytes gives 0.25. A zero total
			// gives NaN or infinity instead of throwing.
			e.ProgressAllFiles = (float)totalBytesTransferred/(float)totalBytes;
			e.ProgressCurrentFile = (float)totalFileBytesTransferred/(float)totalFileBytes;
			e.FileNumber = fileCount;
			e.FileTotal = filesTotal;
			e.BytesTotal = totalBytes;
			e.BytesTotalTransferred = totalBytesTransferred;
			e.BytesFile = totalFileBytes;
			e.BytesDataStorered = totalFileBytesTransferred;
			OnFileTransferProgress(e);
			return e.Cancel;
		}

        /// <summary>
        /// Uploads each file to the remote file store in chunks, resuming from the remote position.  Commands that only
        /// carry data are completed without sending the file contents.  Returns true when the transfer was cancelled.
        /// </summary>
        protected virtual bool OnUpload(long totalBytes, FileTransferCommandCollection commands)
        {
            // Upload lengths come from the commands or the CalculateUploadLength handler, so these
            // totals can differ from the bytes actually sent.
            long totalBytesTransferred = 0;
            int fileCount = 0;
            foreach (FileTransferCommand command in commands)
            {
                OnBeforeFileUpload(new BeforeFileTransferEventArgs(command));
                FileInfo fi = new FileInfo(command.FileName);
                fileCount++;
				RemoteFileStream fs = null;
                if (command is FileOverwriteCommand)
                {
                    FileOverwriteCommand fsu = (FileOverwriteCommand)command;
					// For data-only commands the remote file is overwritten or created without
					// sending contents; progress reports the file as complete and no local stream
					// is opened.
					fs = RemoteFile.Overwrite(fsu.FileId, fsu.FileName, fsu.Name, ChunkSize, fsu.DataOnly);
					if(fsu.DataOnly) {
						PublishProgress(command, totalBytesTransferred, totalBytes, fsu.Length, fsu.Length, fileCount, commands.Count);
						OnFileTransferComplete(new FileTransferCompleteEventArgs(fs.FileId, command));
						continue;
					}
                }
                else if (command is FileUploadCommand)
                {
					FileUploadCommand fiu = (FileUploadCommand)command;
					fs = RemoteFile.Create(fiu.FileName, fiu.Name, ChunkSize, fiu.DataOnly);
					// The caller learns the new remote file id before any content is sent.
					fiu.OnFileCreated(fs.FileId);
					if(fiu.DataOnly) {
						PublishProgress(command, totalBytesTransferred, totalBytes, fiu.Length, fiu.Length, fileCount, commands.Count);
						OnFileTransferComplete(new FileTransferCompleteEventArgs(fs.FileId, command));
						continue;
					}
                }
                else
                {
                    // Commands that are neither overwrite nor upload commands are skipped,
                    // although they already raised BeforeFileUpload and were counted in fileCount.
                    continue;
                }
				using (FileStream source = fi.Open(
					FileMode.Open,
					System.IO.FileAccess.Read,
					FileShare.ReadWrite
				))
				{
					long total = source.Length;
					long num = 0;
					// Transfer resumes from the remote stream position: bytes the remote file
					// already holds are counted as transferred, and the local source is positioned
					// to match.
					num = fs.Position;
					totalBytesTransferred += num;
					source.Position = fs.Position;
					bool cancel = PublishProgress(command, totalBytesTransferred, totalBytes, num, total, fileCount, commands.Count);
					// The remote stream is disposed whether the upload finishes, is cancelled or
					// throws.
					using(fs) {
						if(cancel) return true;
						while (num < total)
						{
							// Each block is the smaller of the bytes left and ChunkSize. With a
							// total of 1,200,000 bytes and 512,000 byte chunks, the blocks are
							// 512,000, 512,000 and 176,000. The int casts limit this arithmetic to
							// files under 2 GB.
							int blockSize = (int)(Math.Min((int)total - (int)num, ChunkSize));
							byte[] temp = new byte[blockSize];
							// Only the bytes actually read are written and counted, because Read
							// may return fewer than requested.
							blockSize = source.Read(temp, 0, temp.Length);
							if (blockSize == 0) throw new IOException("The local file ended before its length was read.");
							fs.Write(temp, 0, blockSize);
							totalBytesTransferred += blockSize;
							num += blockSize;
							cancel = PublishProgress(command, totalBytesTransferred, totalBytes, num, total, fileCount, commands.Count);
							if (cancel) return true;
						}
						OnFileTransferComplete(new FileTransferCompleteEventArgs(fs.FileId, command));
					}
				}
            }

            return false;
        }

        /// <summary>
        /// Acquires the amount of time a local cached file should hold before requesting a new copy.  Default value of 0 means never expire.
        /// </summary>
        public TimeSpan Expiration
        {
            get
            {
                return _expiration;
            }
            set
            {
                _expiration = value;
            }
        }

        /// <summary>
        /// Acquires or sets the number of bytes transferred at a time.
        /// </summary>
        public int ChunkSize
        {
            get
            {
                return _chunkSize;
            }
            set
            {
                _chunkSize = value;
            }
        }

        /// <summary>
        /// Raises the FileTransferComplete event.
        /// </summary>
        protected virtual void OnFileTransferComplete(FileTransferCompleteEventArgs e)
        {
            if (FileTransferComplete != null) FileTransferComplete(this, e);
        }

        /// <summary>
        /// Raises the FileTransferProgress event.
        /// </summary>
        protected virtual void OnFileTransferProgress(FileTransferProgressEventArgs e)
        {
            if (FileTransferProgress != null) FileTransferProgress(this, e);
            if (e.Cancel)
            {
                // Setting Cancelled here prevents Upload and Download from replacing it with
                // Finished afterward.
                SetState(FileTransferState.Cancelled);
            }
        }
    }
}
