/*
 * Base for mouse tools on a Viewer. Subclasses handle press, move and release, returning whether
 * they handled the event, and call RequestDraw to ask subscribers to repaint.
 */
#region

using System.Drawing;
using System.Windows.Forms;
using QuareTor;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for Tool.
	/// </summary>
	public abstract class Tool
	{
		protected Viewer viewer;
		protected bool toolIsActive = true;
		protected bool enabled = true;

		public virtual bool Enabled
		{
			get { return enabled; }
            set { enabled = value; }
		}

		/// <summary>
		/// Visible reads and writes toolIsActive, which BrushTool checks for move and release,
		/// separate from Enabled.
		/// </summary>
		public virtual bool Visible
		{
			get { return toolIsActive; }
            set { toolIsActive = value; }
		}

		protected Tool(Viewer viewer)
		{
			this.viewer = viewer;
		}

		public abstract bool MouseUp(MouseEventArgs e, Keys keys);
		public abstract bool MouseDown(MouseEventArgs e, Keys keys);
		public abstract bool MouseMove(MouseEventArgs e, Keys keys);
		public abstract void ImageChanged(PFImage pfImage, bool newSize);

		#region Events

		public delegate void DrawToolEventHandler(bool immediate);

		private DrawToolEventHandler drawToolEventHandler;

		public event DrawToolEventHandler DrawToolEvent
		{
			// Synchronized locks the instance so concurrent subscribe and unsubscribe calls don't
			// lose a handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				drawToolEventHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				drawToolEventHandler -= value;
			}
		}

		public void RequestDraw(bool immediate)
		{
			// With no subscriber the request is dropped.
			if (drawToolEventHandler != null) drawToolEventHandler(immediate);
		}

		#endregion

		public abstract void Draw(Graphics g);

		public abstract void Initialize();
		public abstract void Dispose();
	}
}
