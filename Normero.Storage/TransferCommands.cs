/*
 * Defines transfer commands, one per file to upload, overwrite or download, plus the event
 * arguments that carry them. A command's length comes from its FileName: assigning the name runs
 * the virtual OnFileNameChanged, which the upload command uses to read the file's size from disk.
 * Uploads can carry a callback and a state object, which OnFileCreated hands back together with
 * the new file id.
 */
using System;
using System.IO;

namespace Normero.Storage
{
    #region Event Args
    
    public class CalculateTransferLengthEventArgs : EventArgs
    {
        private FileTransferCommandCollection _commands = null;
        /// <summary>
        /// Starts at 0 and changes only through the setter.
        /// </summary>
        private long _length = 0;

        public CalculateTransferLengthEventArgs(FileTransferCommandCollection commands)
        {
            this._commands = commands;
        }

        public FileTransferCommandCollection Commands
        {
            get { return _commands; }
        }

        public long Length
        {
            get { return _length; }
            set { _length = value; }
        }
    }

    public class BeforeFileTransferEventArgs : EventArgs
    {
        public FileTransferCommand Command;

        public BeforeFileTransferEventArgs(FileTransferCommand command)
        {
            Command = command;
        }
    }

    public class TransferStateChangedEventArgs : EventArgs
    {
        public FileTransferState TransferState;

        public TransferStateChangedEventArgs(FileTransferState transferState)
        {
            TransferState = transferState;
        }
    }

    public class FileTransferCompleteEventArgs : EventArgs
    {
        public int FileId;

        public FileTransferCommand Command;

        public FileTransferCompleteEventArgs(int fileId, FileTransferCommand command)
        {
            FileId = fileId;
            Command = command;
        }
    }

    public class FileTransferProgressEventArgs : EventArgs
    {
        public FileTransferCommand Command = null;

        public float ProgressAllFiles = 0.00F;
        public float ProgressCurrentFile = 0.00F;

        public int FileNumber = 0;
        public int FileTotal = 0;

        public long BytesTotal = 0;
        public long BytesTotalTransferred = 0;

        public long BytesFile = 0;
        public long BytesDataStorered = 0;

        public bool Cancel = false;
    }

    #endregion

    #region File transfer classes
    public abstract class FileTransferCommand
    {
        private string _fileName;
        private long _length = 0;

        public FileTransferCommand(string fileName)
        {
            // Assigned through the property, so OnFileNameChanged runs during base construction.
            // In FileUploadCommand this reads the file size after field initializers but before
            // the subclass constructor body.
            FileName = fileName;
        }

        protected virtual void OnFileNameChanged(string oldFileName, string newFileName)
        {
        }

        /// <summary>
        /// Protected internal: subclasses and code in this assembly set Length, and nothing in the
        /// base class computes it.
        /// </summary>
        protected internal void SetLength(long length)
        {
            _length = length;
        }

        public long Length
        {
            get
            {
                return _length;
            }
        }

        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                // Case-insensitive: renaming a.JPG to A.jpg keeps the old name and raises no
                // change, and null to null is also no change.
                if (string.Compare(_fileName, value, true) != 0)
                {
                    string oldFileName = _fileName;

                    _fileName = value;

                    OnFileNameChanged(oldFileName, _fileName);
                }
            }
        }
    }

    public class FileUploadCommand : FileTransferCommand
    {
        private object _state;
        private FileCreatedDelegate _fileCreated;
        private bool _dataOnly;

        /// <summary>
        /// Chains with no state and no callback, so OnFileCreated does nothing for commands built
        /// this way.
        /// </summary>
        public FileUploadCommand(string path, string name, bool dataOnly) : this(path, name, null, dataOnly, null)
        {
            this._dataOnly = dataOnly;
        }

        /// <summary>
        /// Gets a new instance that represents the state of an upload.
        /// </summary>
        /// <param name="path">[in] the path of the file to upload</param>
        /// <param name="state">[in] the state of an upload</param>
        public FileUploadCommand(string path, string name, object state, bool dataOnly, FileCreatedDelegate fileCreated)
            : base(path)
        {
            this._state = state;
            this._fileCreated = fileCreated;
            this._dataOnly = dataOnly;
            this._name = name;
        }

        private string _name = string.Empty;

        public string Name
        {
            get { return _name; }
        }

        public bool DataOnly
        {
            get { return this._dataOnly; }
        }

        internal void OnFileCreated(int fileId)
        {
            // Hands back the state object given at construction together with the id.
            if (this._fileCreated != null)
            {
                this._fileCreated(fileId, this._state);
            }
        }

        protected override void OnFileNameChanged(string oldFileName, string newFileName)
        {
            // A missing file gives Length 0 instead of an error.
            FileInfo fi = new FileInfo(newFileName);

            if (fi.Exists)
                SetLength(fi.Length);
            else
                SetLength(0);

            base.OnFileNameChanged(oldFileName, newFileName);
        }
    }

    public class FileOverwriteCommand : FileUploadCommand
    {
        /// <summary>
        /// Holds -1 until the constructor stores the caller's id.
        /// </summary>
        private int _fileId = -1;

        /// <summary>
        /// Uses the three-argument constructor, so overwrites never carry a file-created callback
        /// or state.
        /// </summary>
        public FileOverwriteCommand(int fileId, string path, string name, bool dataOnly)
            : base(path, name, dataOnly)
        {
            this._fileId = fileId;
        }

        public int FileId
        {
            get { return _fileId; }
        }
    }

    public class FileDownloadCommand : FileTransferCommand
    {
        private int _fileId = -1;

        /// <summary>
        /// Length stays 0 here: downloads do not override OnFileNameChanged, and nothing in this
        /// class calls SetLength.
        /// </summary>
        public FileDownloadCommand(int fileId, string fileName)
            : base(fileName)
        {
            this._fileId = fileId;
        }

        public int FileId
        {
            get { return _fileId; }
        }
    }

    #endregion
}
