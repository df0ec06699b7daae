/*
 * Lists the signed-in member's web albums in a combo box and shows a thumbnail for each picture in
 * the album chosen. Selecting an album downloads its pictures at ThumbnailSize and fills the image
 * list and the list view together. OK, or a double-click, returns the selected PhotoRow.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Controls;
using Normero.Security;
using Normero.Storage;
using Normero.Storage.Agent;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Picks a clip art picture from the web albums of the signed-in member: the albums are listed
	/// by name, the pictures of the album chosen are shown as thumbnails, and OK hands on the
	/// picture chosen as PhotoRow, for the caller to download at full size.
	/// </summary>
	public class ClipArtBrowser : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		/// <summary>
		/// The size, in pixels, the thumbnails are fetched at and shown.
		/// </summary>
		private const int ThumbnailSize = 96;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label albumLabel;
		private DataComboBox albumList;
		private System.Windows.Forms.ListView clipArtList;
		private System.Windows.Forms.ImageList thumbnails;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		private PhotoDataSet.PhotoRow _photoRow;

		public ClipArtBrowser()
		{
			InitializeComponent();
			// The agent is disposed as soon as the album rows are in the combo box; each row is
			// kept as the item's user data.
			using (AlbumAgent agent = new AlbumAgent())
			{
				AlbumDataSet albums = agent.GetUserAlbums(NormeroUser.Current.UserData.idUser);
				foreach (AlbumDataSet.AlbumRow album in albums.Album)
				{
					albumList.AddUserDataItem(album.Name, album);
				}
			}
			// Setting SelectedIndex raises SelectedIndexChanged, so the first album's thumbnails
			// are downloaded during construction. With no albums, both lists stay empty.
			if (albumList.Items.Count > 0)
			{
				albumList.SelectedIndex = 0;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.albumLabel = new System.Windows.Forms.Label();
			this.albumList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.clipArtList = new System.Windows.Forms.ListView();
			this.thumbnails = new System.Windows.Forms.ImageList(this.components);
			this.cancel = new System.Windows.Forms.Button();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// albumLabel
			// 
			this.albumLabel.Location = new System.Drawing.Point(12, 15);
			this.albumLabel.Name = "albumLabel";
			this.albumLabel.Size = new System.Drawing.Size(60, 18);
			this.albumLabel.TabIndex = 0;
			this.albumLabel.Text = "Album:";
			// 
			// albumList
			// 
			this.albumList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.albumList.Location = new System.Drawing.Point(78, 12);
			this.albumList.Name = "albumList";
			this.albumList.Size = new System.Drawing.Size(250, 21);
			this.albumList.TabIndex = 1;
			this.albumList.SelectedIndexChanged += new System.EventHandler(this.albumList_SelectedIndexChanged);
			// 
			// thumbnails
			// 
			this.thumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.thumbnails.ImageSize = new System.Drawing.Size(ThumbnailSize, ThumbnailSize);
			// 
			// clipArtList
			// 
			this.clipArtList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.clipArtList.HideSelection = false;
			this.clipArtList.LargeImageList = this.thumbnails;
			this.clipArtList.Location = new System.Drawing.Point(12, 42);
			this.clipArtList.MultiSelect = false;
			this.clipArtList.Name = "clipArtList";
			this.clipArtList.Size = new System.Drawing.Size(456, 300);
			this.clipArtList.TabIndex = 2;
			this.clipArtList.DoubleClick += new System.EventHandler(this.ok_Click);
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(325, 352);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 3;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(402, 352);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 4;
			this.cancel.Text = "Cancel";
			// 
			// ClipArtBrowser
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(480, 386);
			this.Controls.Add(this.albumLabel);
			this.Controls.Add(this.albumList);
			this.Controls.Add(this.clipArtList);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.MinimizeBox = false;
			this.Name = "ClipArtBrowser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Clip Art";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The clip art chosen; set when the dialog ends with OK.
		/// </summary>
		public PhotoDataSet.PhotoRow PhotoRow
		{
			get { return _photoRow; }
		}

		/// <summary>
		/// Downloads the pictures of the album chosen at thumbnail size and lists them.
		/// </summary>
		private void albumList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both lists are cleared together, so image index n always belongs to list item n.
			clipArtList.Items.Clear();
			thumbnails.Images.Clear();
			Album album = new Album((AlbumDataSet.AlbumRow)albumList.GetUserData(albumList.SelectedIndex), ThumbnailSize);
			// files[index] is taken to hold the download of the index-th photo in album.Photos, in
			// the same order.
			string[] files = album.Photos.Download();
			int index = 0;
			foreach (PhotoDataSet.PhotoRow photo in album.Photos)
			{
				// The list keeps the image and draws it later, so it stays undisposed.
				thumbnails.Images.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(files[index]))));
				ListViewItem item = new ListViewItem(photo.Name, index);
				item.Tag = photo;
				clipArtList.Items.Add(item);
				index++;
			}
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Without a selection, OK and double-click do nothing and the dialog stays open.
			if (clipArtList.SelectedItems.Count == 0)
			{
				return;
			}
			_photoRow = (PhotoDataSet.PhotoRow)clipArtList.SelectedItems[0].Tag;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
