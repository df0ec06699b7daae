using System;
using System.Data;
using System.IO;
using System.Drawing;

using Normero.Lab.Entity;

namespace Normero.POS
{
	public class PhotoItem
	{
		private int _finish;
		private int _border;
		private int _dpi;

		/// <summary>
        /// Used to temporary store the filename while no PhotoRow is availablle
		/// </summary>
		private string _filename;

		/// <summary>
        /// Used to store the cropping area selected when generating thumbnails
		/// </summary>
		private Rectangle _crop = Rectangle.Empty;

        /// <summary>
        /// Used to contain the image
        /// </summary>
        private Image _image;
        private PhotoDataSet.PhotoRow _photo;

        private PhotoItem() { }
        
        public PhotoItem( string filename ) { Filename = filename; }
        public PhotoItem( PhotoDataSet.PhotoRow photo ) { _photo = photo; }

        public PhotoDataSet.PhotoRow Photo
        {
            get { return _photo; }
            set { _photo = value; }
        }

		public Image Image 
		{ 
			get 
			{
                // Loaded once and cached; a missing file throws FileNotFoundException on every
                // access.
                if( _image == null )
                {
                    if( File.Exists( this.Filename ) )
                    {
                        // FileShare.ReadWrite lets the file be read while another process still
                        // holds it open for writing.
                        using( FileStream fs = File.Open( this.Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
                        {
                            // The image keeps reading from its stream, so it gets an in-memory copy
                            // that stays open for the image's lifetime.
                            MemoryStream copy = new MemoryStream();
                            fs.CopyTo( copy );
                            copy.Position = 0;
                            _image = Image.FromStream( copy );
                        }
                    }
                    else
                    {
                        string message = string.Format( "The file '{0}' does not exist.", this.Filename );
                        throw new FileNotFoundException( message );
                    }
                }
                
                return _image; 
			}
		}

        public string Filename
        {
            get
            {
                // An attached PhotoRow's filename takes precedence; with no row, or a Detached
                // one, the locally stored name is used.
                if( this.Photo != null && this.Photo.RowState != DataRowState.Detached )
                    return this.Photo.Filename;

                return _filename;
            }

            set
            {
                // With a Photo present, the new name goes to the row and the cached image is dropped.
                if( this.Photo != null )
                {
                    this.Photo.Filename = value;
                    _image = null;
                }
                else if( _filename == null || !_filename.Equals( value ) )
                {
                    _filename = value;
                    // Dropping the cache makes the next Image access load the new file; assigning
                    // the same name keeps the cached image.
                    _image = null;
                }
            }
        }

		public int Dpi { get { return _dpi; } set { _dpi = value; } }
		public int Finish { get { return _finish; } set { _finish = value; } }
		public int Border { get { return _border; } set { _border = value; } }

		/// <summary>
        /// Get/Set the Rectangle that represents the selected area when sizing and cropping the image
		/// </summary>
		public Rectangle Crop { get { return _crop; } set { _crop = value; } }
	}
}
