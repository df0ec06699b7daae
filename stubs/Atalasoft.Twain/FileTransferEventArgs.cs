// Stands in for Atalasoft DotTwain's file transfer arguments: the handler names the file a page
// is written to, and its format, or asks to stop after this page.
namespace Atalasoft.Twain
{
	using System;

	public class FileTransferEventArgs : EventArgs
	{
		private string _fileName;
		private SourceImageFormat _fileFormat = SourceImageFormat.Bmp;
		private bool _cancelPending;

		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		public SourceImageFormat FileFormat
		{
			get { return _fileFormat; }
			set { _fileFormat = value; }
		}

		public bool CancelPending
		{
			get { return _cancelPending; }
			set { _cancelPending = value; }
		}
	}
}
