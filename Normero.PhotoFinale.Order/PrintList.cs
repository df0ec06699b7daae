using System.Windows.Forms;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Order
{
	/// <summary>
	/// The print quantities page's list: one PrintItem per photo of the order, stacked from the top.
	/// </summary>
	public class PrintList : System.Windows.Forms.UserControl
	{
		private POS.ApplicationDefinition _appDef;
		private System.Windows.Forms.BorderStyle borderStyle = System.Windows.Forms.BorderStyle.None;

		public PrintList()
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.Name = "PrintList";
		}

		/// <summary>
		/// The definition whose products each PrintItem offers; set before AddPhotos.
		/// </summary>
		public POS.ApplicationDefinition ApplicationDefinition
		{
			get { return _appDef; }
			set { _appDef = value; }
		}

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				if (value != borderStyle)
				{
					borderStyle = value;
					RecreateHandle();
				}
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;

				if (borderStyle == BorderStyle.Fixed3D)
					cp.ExStyle |= 0x200;
				else if (borderStyle == BorderStyle.FixedSingle)
					cp.Style |= 0x800000;

				return cp;
			}
		}

		/// <summary>
		/// Replaces the items shown with one PrintItem for each photo, in the collection's order; each
		/// item reads its quantities from the basket and writes changes back to it.
		/// </summary>
		public void AddPhotos(PhotoCollection photos, POS.Basket basket)
		{
			this.SuspendLayout();
			try
			{
				foreach (Control control in this.Controls)
					control.Dispose();
				this.Controls.Clear();
				this.AutoScrollPosition = new System.Drawing.Point(0, 0);

				int top = 0;
				for (int i = 0; i < photos.Count; i++)
				{
					PrintItem item = new PrintItem(_appDef, basket, photos[i]);
					item.Left = 0;
					item.Top = top;
					this.Controls.Add(item);
					top += item.Height;
				}
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}
	}
}
