// Stands in for System.Windows.Forms.AxHost, which under Mono can't host an ActiveX control (it
// throws as soon as the control is shown). It is the base of the AxDVDWriterPro2
// wrapper: a plain control that creates the managed class of the wrapper's CLSID (the disc writer
// stand-in in stubs/DVDPROX2Lib) when its initialisation ends, hands it to the wrapper and
// connects the wrapper's event sink to it. Types of the namespace AxDVDPROX2Lib come before
// those of its using directives, so the wrapper's AxHost is this class.
namespace AxDVDPROX2Lib
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using DVDPROX2Lib;

	public class AxHost : Control, ISupportInitialize
	{
		private readonly Guid _clsid;
		private object _ocx;
		private System.Windows.Forms.AxHost.State _ocxState;

		protected AxHost(string clsid)
		{
			_clsid = new Guid(clsid);
		}

		/// <summary>
		/// The saved state of the ActiveX control; a stand-in has none to restore, so it is kept.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Windows.Forms.AxHost.State OcxState
		{
			get { return _ocxState; }
			set { _ocxState = value; }
		}

		/// <summary>
		/// The hosted object; null until initialisation has ended or the handle was created.
		/// </summary>
		public object GetOcx()
		{
			return _ocx;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		/// <summary>
		/// Creates the class of the CLSID (the disc writer is the one this host knows), then lets
		/// the wrapper take its interfaces and connect its sink.
		/// </summary>
		private void CreateInstance()
		{
			if (_ocx != null)
				return;
			if (_clsid != typeof(DVDWriterPro2Class).GUID)
				throw new COMException("Class not registered", unchecked((int)0x80040154));
			_ocx = new DVDWriterPro2Class();
			AttachInterfaces();
			CreateSink();
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			CreateInstance();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			CreateInstance();
			base.OnHandleCreated(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _ocx != null)
			{
				DetachSink();
				_ocx = null;
			}
			base.Dispose(disposing);
		}

		[AttributeUsage(AttributeTargets.Class, Inherited = false)]
		public sealed class ClsidAttribute : Attribute
		{
			private readonly string _value;

			public ClsidAttribute(string clsid)
			{
				_value = clsid;
			}

			public string Value
			{
				get { return _value; }
			}
		}

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet
		}

		/// <summary>
		/// Thrown by a wrapper member used while no object is hosted.
		/// </summary>
		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base("The " + kind + " of '" + name + "' can't be used while the control is not created.")
			{
			}
		}

		/// <summary>
		/// A connection of an event sink to the disc writer that raises the events.
		/// </summary>
		public class ConnectionPointCookie
		{
			private DVDWriterPro2Class _source;
			private _IDVDWriterPro2Events _sink;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				if (!eventInterface.IsInstanceOfType(sink) || !(source is DVDWriterPro2Class) || eventInterface != typeof(_IDVDWriterPro2Events))
					throw new InvalidCastException("The source does not raise the events of " + eventInterface.Name + " to this sink.");
				_source = (DVDWriterPro2Class)source;
				_sink = (_IDVDWriterPro2Events)sink;
				_source.Advise(_sink);
			}

			public void Disconnect()
			{
				if (_source != null)
					_source.Unadvise(_sink);
				_source = null;
			}
		}
	}
}
