/*
 * Runs a save-as flow for a photo. ShowDialog lets the user pick a name and, through the dialog's
 * option hook, set JPEG compression. Save then resolves the full path and image format and writes
 * the image. The constructor seeds the file name, directory and fallback extension from the
 * photo's file or a default name, and compression starts at 95. A save to a different path
 * registers a new photo in the archive and replaces the instance's PhotoInfo, while DialogResult
 * reports whether the save succeeded.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale {
    public class SaveAs {
        #region Properties
        public DialogResult DialogResult;
        #endregion

        #region Members
        PhotoInfo _photoInfo;
        FileInfo _fileInfo;
        PFImage _image;
        int _compression;
        BusyForm _busyForm;
        string _originalExtension;
        string _filename;
        #endregion

        #region Constructors
        public SaveAs(PhotoInfo photoInfo, PFImage image) {
            if(photoInfo != null) {
                _photoInfo = photoInfo;
                _fileInfo = new FileInfo(photoInfo.FileInfo.FullName);
            } else {
                _fileInfo = new FileInfo(DefaultFile.GetDefaultFileName());
            }
            try {
                // Path.GetExtension throws on paths with invalid characters. In that case ".jpg"
                // becomes the fallback extension, used when the chosen one is unsupported.
                _originalExtension = Path.GetExtension(_fileInfo.FullName);
            } catch {
                _originalExtension = ".jpg";
            }
            _filename = StringUtil.ToNiceCasing(_fileInfo.Name);
            _image = image;
            _compression = 95;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Called by the dialog's Option event; the index and name are ignored and 0 is always
        /// returned.
        /// </summary>
        int OptionCallBack(int index, string name) {
            ShowOptions();
            return 0;
        }
        bool Save() {
            if(_filename == "") {
                MessageBox.Show("Please enter a name to save this photo.", Application.ProductName);
                return false;
            }
            string directory;
            try {
                directory = Path.GetDirectoryName(_filename);
            } catch {
                MessageBox.Show("Invalid directory - " + _filename, Application.ProductName);
                return false;
            }
            
            try {
                _busyForm = new BusyForm("Saving Photo");
                _busyForm.Show();
                Application.DoEvents();
                string filename;
                // A bare name is placed in the original file's directory. The separator is added
                // only when that directory has a parent, since a root such as C:\ already ends
                // with one. Example: C:\Photos and beach.jpg give C:\Photos\beach.jpg, while C:\
                // gives C:\beach.jpg.
                if(directory == "") {
                    directory = _fileInfo.DirectoryName;
                    filename = directory;
                    if(Directory.GetParent(filename) != null) {
                        filename += @"\";
                    }
                    filename += _filename;
                } else {
                    filename = _filename;
                }
                // The 260-character limit applies to the whole combined path, not just the name.
                if (filename.Length > 260) {
                    MessageBox.Show(
                        "The _filename provided exceeds the system limit.  The entire name (with path) can be no longer than " +
                        260 + " characters.", "Invalid Filename");
                    // Early returns inside the try still pass through the finally block, which
                    // closes the busy form.
                    return false;
                }
                if (!CheckValid.FileName(Path.GetFileName(filename))) {
                    MessageBox.Show("Invalid _filename - " + Path.GetFileName(filename), Application.ProductName);
                    return false;
                }
                if (!Directory.Exists(Path.GetDirectoryName(filename)))
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                FileFormatInfo fileFormatInfo = FileFormat.FromPath(filename);
                // The format falls back in two steps. Example: with original extension .png,
                // beach.txt becomes beach.png; if .png were also unsupported, it becomes beach.jpg
                // saved as native JPEG.
                if (fileFormatInfo.ImageFileFormat == ImageFileFormat.Unsupported) {
                    // the image _filename extension is unsupported; use the original file's image _filename extension
                    filename = Path.ChangeExtension(filename, _originalExtension);
                    fileFormatInfo = FileFormat.FromPath(filename);
                    if (fileFormatInfo.ImageFileFormat == ImageFileFormat.Unsupported) {
                        // the original file's image _filename extension is unsupported or is unknown; default to jpg
                        fileFormatInfo.ImageFileFormat = ImageFileFormat.NativeJpeg;
                        filename = Path.ChangeExtension(filename, ".jpg");
                    }
                }
                _image.Save(filename, _fileInfo.FullName, fileFormatInfo.ImageFileFormat, _compression);
                // the image was saved as a new file; store in photo archive
                if (filename.ToLower() != _fileInfo.FullName.ToLower()) {
                    PhotoInfo photoInfo;
                    // An existing PhotoInfo is handed to the new one; without one, the new
                    // PhotoInfo is built from the path alone.
                    if (_photoInfo != null)
                        photoInfo = new PhotoInfo(filename, _photoInfo);
                    else
                        photoInfo = new PhotoInfo(filename);
                    PhotoArchive.AddPhoto(photoInfo);
                    _photoInfo = photoInfo;
                }
            } catch(Exception exception) {
                Log.Exception(exception);
                MessageBox.Show("A error occurred while saving the file.", Application.ProductName);
                return false;
            } finally {
                _busyForm.Close();
            }
            return true;
        }

        public PhotoInfo PhotoInfo {
            get { return _photoInfo; }
        }

        void ShowOptions() {
            if(_photoInfo != null) {
                // Compression only applies to JPEG, so for a known photo in another format the
                // options form is not opened. Without a photo, it always opens.
                if(_photoInfo.Format != ImageFileFormat.NativeJpeg) {
                    MessageBox.Show("This adjusts the amount of image compression and only works with .JPG file types.",
                                    Application.ProductName);
                    return;
                }
            }
            SaveImageOptions form = new SaveImageOptions(_image);
            form.Compression = _compression;
            // Compression changes only when the options form closes with OK.
            if(DialogResult.OK == form.ShowDialog()) {
                _compression = form.Compression;
            }
        }

        void optionsButton_Click(object sender, EventArgs e) {
            ShowOptions();
        }

        public DialogResult ShowDialog(IWin32Window parent) {
            Controls.SaveFileDialog dialog = new Controls.SaveFileDialog();
            dialog.FileName = _filename;
            dialog.InitialDirectory = _fileInfo.Directory.FullName;
            dialog.OverwritePrompt = true;
            dialog.Option += OptionCallBack;
            dialog.Filter = FileFormat.WritableFilter;
            dialog.FilterOptions = FileFormat.JpgFilterOptions;
            // DialogResult becomes OK only when the user confirms and Save succeeds; a cancelled
            // dialog or a failed save both give Cancel.
            if(DialogResult.OK == dialog.ShowDialog(parent)) {
                _filename = dialog.FileName;
                bool result = Save();
                if(result)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            } else {
                DialogResult = DialogResult.Cancel;
            }
            return DialogResult;
        }
        #endregion
    }
}
