// Stands in for Atalasoft DotTwain's device event arguments; the stand-in scanner raises no
// device event.
namespace Atalasoft.Twain
{
	using System;

	public class DeviceEventArgs : EventArgs
	{
	}
}
