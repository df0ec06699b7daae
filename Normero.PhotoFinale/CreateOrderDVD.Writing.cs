using System;
using System.IO;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	public partial class CreateOrderDVD
	{
		/// <summary>
		/// Puts every file of the order folder, with its sub folders, into the disc image and
		/// starts writing it at the chosen speed. The writer's events report the progress and close
		/// the dialog when the disc is written.
		/// </summary>
		private void StartWriting()
		{
			try
			{
				if (driveList.Items.Count == 0)
				{
					MessageBox.Show("There are no drives detected.", Application.ProductName);
					return;
				}

				int speed = (int)speedList.GetUserData(speedList.SelectedIndex);
				this.dvd.SetWriteSpeed(speed);
				this.dvd.ClearISOImage();

				string orderFolder = Path.GetFullPath(_orderPath).TrimEnd(Path.DirectorySeparatorChar, '\\');
				long orderSize = 0;
				foreach (string file in Directory.GetFiles(orderFolder, "*", SearchOption.AllDirectories))
				{
					string discPath = file.Substring(orderFolder.Length).Replace(Path.DirectorySeparatorChar, '\\');
					this.dvd.InsertISOItem(discPath, file);
					orderSize += new FileInfo(file).Length;
				}

				if (orderSize / 1048576.0 > this.capacityAvailable)
				{
					MessageBox.Show("There is not enough space on this disc for the order (" + StringUtil.FormatStorageSize(orderSize) + ").", Application.ProductName);
					return;
				}

				this.progress = new BusyProgressForm("Preparing to write", this);
				this.progress.Progress = 0;
				this.progress.Show();
				Application.DoEvents();

				if (!this.dvd.WriteDisc())
				{
					this.progress.Close();
					this.progress = null;
					MessageBox.Show("Disc Write could not be started.", Application.ProductName);
					return;
				}
				this.start.Enabled = false;
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
				MessageBox.Show("An error has occurred while writing to the disk.", Application.ProductName);
			}
		}
	}
}
