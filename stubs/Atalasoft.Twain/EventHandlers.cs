// Stands in for Atalasoft DotTwain's event handler delegates.
namespace Atalasoft.Twain
{
	public delegate void FileTransferEventHandler(object sender, FileTransferEventArgs e);

	public delegate void ImageAcquiredEventHandler(object sender, AcquireEventArgs e);

	public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);
}
