// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer and its
// end-of-stream event; no ActiveX under Mono): a plain control that keeps the file, position,
// volume and play state it is given. It decodes and sounds nothing, so no stream ever ends.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
	public delegate void _WMPOCXEvents_EndOfStreamEventHandler(object sender, _WMPOCXEvents_EndOfStreamEvent e);

	public class _WMPOCXEvents_EndOfStreamEvent
	{
		public int result;
	}

	public class AxWindowsMediaPlayer : Control, ISupportInitialize
	{
		private readonly WMPLib.WMPSettings m_settings = new WMPLib.WMPSettings();
		private readonly WMPLib.WMPControls m_controls;
		private string m_url = "";

		public event _WMPOCXEvents_EndOfStreamEventHandler EndOfStream;

		public AxWindowsMediaPlayer()
		{
			m_controls = new WMPLib.WMPControls(this);
		}

		/// <summary>
		/// The designer's saved control state; the stand-in has none to restore.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AxHost.State OcxState { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WMPLib.WMPSettings settings
		{
			get { return m_settings; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WMPLib.WMPControls Ctlcontrols
		{
			get { return m_controls; }
		}

		/// <summary>
		/// Opening a media file rewinds it and, with autoStart set, plays it.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string URL
		{
			get { return m_url; }
			set
			{
				m_url = value ?? "";
				m_controls.currentPosition = 0;
				if (m_url.Length > 0 && m_settings.autoStart)
				{
					m_controls.play();
				}
				else
				{
					m_controls.stop();
				}
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
