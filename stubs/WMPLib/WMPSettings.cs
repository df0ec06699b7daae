// Stand-in for Windows Media Player's settings object (WMPLib IWMPSettings, reached through
// AxWindowsMediaPlayer.settings; no ActiveX under Mono): the volume and auto start the callers set.
namespace WMPLib
{
	public class WMPSettings
	{
		private int m_volume = 100;

		public bool autoStart = true;

		/// <summary>
		/// Volume from 0 to 100.
		/// </summary>
		public int volume
		{
			get { return m_volume; }
			set { m_volume = System.Math.Max(0, System.Math.Min(100, value)); }
		}
	}
}
