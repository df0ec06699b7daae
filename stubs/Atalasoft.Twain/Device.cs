// Stands in for Atalasoft DotTwain's Device (a TWAIN scanner; see Acquisition.cs).
namespace Atalasoft.Twain
{
	public class Device
	{
		private readonly Acquisition _acquisition;
		private readonly string _name;

		internal Device(Acquisition acquisition, string name)
		{
			_acquisition = acquisition;
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Starts a scan and returns; the acquisition's events deliver the pages. The stand-in has
		/// no user interface of its own to show.
		/// </summary>
		public void Acquire(bool showUserInterface, bool modal)
		{
			_acquisition.Start();
		}
	}
}
