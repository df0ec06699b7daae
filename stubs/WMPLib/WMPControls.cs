// Stand-in for Windows Media Player's transport controls (WMPLib IWMPControls, reached through
// AxWindowsMediaPlayer.Ctlcontrols; no ActiveX under Mono): play, pause, stop and the position,
// kept as state; nothing is decoded or sounded.
namespace WMPLib
{
	public class WMPControls
	{
		private enum WMPPlayState
		{
			wmppsStopped,
			wmppsPaused,
			wmppsPlaying
		}

		private readonly AxWMPLib.AxWindowsMediaPlayer m_player;
		private WMPPlayState m_state = WMPPlayState.wmppsStopped;

		/// <summary>
		/// Position in the current media, in seconds.
		/// </summary>
		public double currentPosition;

		internal WMPControls(AxWMPLib.AxWindowsMediaPlayer player)
		{
			m_player = player;
		}

		/// <summary>
		/// Plays the current media; without one there is nothing to play.
		/// </summary>
		public void play()
		{
			m_state = (m_player.URL.Length > 0) ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsStopped;
		}

		public void pause()
		{
			if (m_state == WMPPlayState.wmppsPlaying)
			{
				m_state = WMPPlayState.wmppsPaused;
			}
		}

		public void stop()
		{
			m_state = WMPPlayState.wmppsStopped;
			currentPosition = 0;
		}
	}
}
