// Stand-in for the older Windows Media Player ActiveX control (AxMediaPlayer.AxMediaPlayer and its
// end-of-stream event; no ActiveX under Mono): a plain control that keeps the file and volume it
// is given and whether it is playing. It decodes and sounds nothing, so no stream ever ends.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMediaPlayer
{
	public delegate void _MediaPlayerEvents_EndOfStreamEventHandler(object sender, _MediaPlayerEvents_EndOfStreamEvent e);

	public class _MediaPlayerEvents_EndOfStreamEvent
	{
		public int result;
	}

	public class AxMediaPlayer : Control
	{
		private string m_fileName = "";
		private bool m_bPlaying;

		public event _MediaPlayerEvents_EndOfStreamEventHandler EndOfStream;

		/// <summary>
		/// The stand-in is its own sound output, so there is always one.
		/// </summary>
		public bool IsSoundCardEnabled()
		{
			return true;
		}

		/// <summary>
		/// Volume in hundredths of a decibel; 0 is full volume.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Volume { get; set; }

		/// <summary>
		/// Opening a file stops what was playing.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FileName
		{
			get { return m_fileName; }
			set
			{
				m_fileName = value ?? "";
				m_bPlaying = false;
			}
		}

		/// <summary>
		/// Plays the open file; without one there is nothing to play.
		/// </summary>
		public void Play()
		{
			m_bPlaying = m_fileName.Length > 0;
		}
	}
}
