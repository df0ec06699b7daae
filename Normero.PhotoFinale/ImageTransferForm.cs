/*
 * Runs a modal dialog in which the user picks a photo source, a category and a destination folder,
 * then copies images from that source into one or more target folders while a progress dialog is
 * shown. ok_Click drives a run in this order: it checks that a category is chosen, opens
 * progressDialog, builds TargetFolders in CreateTransferFolders, and then GetImages sends the work
 * to the WIA, TWAIN or folder-copy path for the device type. Those paths share per-run fields:
 * photosTransferred, statusCancelled, statusComplete and _isWiaDevice. IncrementTransfer and
 * WiaProgressCallback read progressDialog, so they work only after ok_Click has created it.
 * Removable drives are scanned by a depth-first folder walk whose state lives in scanCount,
 * stopProcessing and dirLargestAverageFileSize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Atalasoft.Twain;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

using GarlaRa;
using Normero.ApplicationUpdater;
using Normero.PhotoFinale.Slideshow;


namespace Normero.PhotoFinale
{
	/// <summary>
	/// Summary description for ImageTransfer.
	/// </summary>
    public class ImageTransferForm : Form
	{
		/// <summary>
		/// Switches the form between _shortHeight and _tallHeight and shows or hides optionsPanel
		/// to match.
		/// </summary>
		private Button options;
        private Panel optionsPanel;
        private Label savePhotosLabel2;
        private Label savePhotosLabel;
        private Button browseDir;
        private Label baseDir;
        private TextBox subDir;
        /// <summary>
        /// Read-only display of the chosen category; ok_Click will not start a transfer while its
        /// text is empty.
        /// </summary>
        private ButtonTextBox categoryTextBox;
        private ButtonEx selectButton;
        private ButtonEx newButton;
        /// <summary>
        /// Each item carries its PhotoDeviceInfo as user data, which is read back through the
        /// selected index.
        /// </summary>
        private DataComboBox cameraList;
        private Label label5;
        private PictureBox pictureBox2;
        private Button cancel;
        private Button ok;
        private PictureBox pictureBox3;
        private Label label1;

        /// <summary>
        /// Checked before each subdirectory in the folder walk so the walk can end early; both walk
        /// entry points reset it to false.
        /// </summary>
        private bool stopProcessing = false;
        private bool statusCancelled = false;
        private bool statusComplete = false;
        /// <summary>
        /// Limit on RemovableStorageFindPhotoFolders calls in one walk; scanCount is compared
        /// against it.
        /// </summary>
        private int maxDirCount = 256;
        private int scanCount = 0;
        /// <summary>
        /// Items copied in the current run. GetImages resets it, and ok_Click treats 0 after a run
        /// as failure.
        /// </summary>
        private int photosTransferred = 0;
        /// <summary>
        /// Largest average photo file size found in any scanned folder. The next call to
        /// RemovableStorageAddPhotoFolders uses it as the minimum, so the two walks must run in
        /// that order.
        /// </summary>
        private long dirLargestAverageFileSize = 0;
        /// <summary>
        /// For removable storage, the running count of matching source files, used as the "of N"
        /// figure in progress messages.
        /// </summary>
        private int totalTransferred = 0;
        /// <summary>
        /// Error mode returned by the constructor's SetErrorMode call, kept so Dispose can restore
        /// it.
        /// </summary>
        private uint previousSystemErrorMode = 0;
        private ArrayList photoDevices = null;
        /// <summary>
        /// Created in ok_Click. Its DialogResult turning Abort is how a user stops a transfer.
        /// </summary>
        private BusyProgressForm progressDialog = null;
        /// <summary>
        /// Destination folders for a run. For removable storage, entry i receives the files of
        /// deviceInfo.Paths[i]; TWAIN and WIA transfers use only entry 0.
        /// </summary>
        public List<TargetFolder> TargetFolders = null;
        /// <summary>
        /// Start of each TWAIN and WIA file name, followed by a space and a three-digit counter.
        /// </summary>
        public string TransferPrefix = "Photo";

        /// <summary>
        /// Set only when a category with a nonzero Id is picked or created.
        /// </summary>
        public CategoryInfo SelectedCategory;
        /// <summary>
        /// TWAIN acquisition object supplied by the caller; TwainGetImages attaches its events.
        /// </summary>
        private Acquisition _acquisition;
        private int _shortHeight;
        private int _tallHeight;
        private TreeViewEx _treeView;
        private SharpLibrary.WinControls.PopupControl popup;
        /// <summary>
        /// True only while WiaGetImages runs, so IncrementTransfer and WiaProgressCallback leave
        /// the count alone; the WIA loop counts items itself.
        /// </summary>
        private bool _isWiaDevice;
        /// <summary>
        /// When true, a successful removable-storage copy ends with an offer to delete the source
        /// files. The selection-change handler also sets it, so a later change of selection
        /// replaces the value chosen in the constructor.
        /// </summary>
        private bool _allowDeleteAfterTransfer;

        /// <summary>
        /// Fills the device list, loads the destination settings, picks a starting device and
        /// collapses the form to its short height. photoDeviceTypes affects only the title and the
        /// delete setting.
        /// </summary>
        public ImageTransferForm(PhotoDeviceType photoDeviceTypes, ArrayList photoDevices, Acquisition acquisition)
		{
			InitializeComponent();

            this.photoDevices = photoDevices;
            _acquisition = acquisition;

            // Passes 1 and keeps the returned previous mode so Dispose can put it back.
            previousSystemErrorMode = Win32.SetErrorMode(1);

            // Compares against Scanner with ==, whereas ok_Click tests Scanner as a bit mask.
            if (photoDeviceTypes == PhotoDeviceType.Scanner)
            {
                Text = "Get Photo from Scanner";
                _allowDeleteAfterTransfer = false;
            }
            else
            {
                Text = "Get Photos from Camera, Card Reader, or CD";
                _allowDeleteAfterTransfer = true;
            }

            foreach (PhotoDeviceInfo photoDeviceInfo in photoDevices)
            {
                cameraList.AddUserDataItem(photoDeviceInfo.Description, photoDeviceInfo);
                Log.Trace("Image source found: " + photoDeviceInfo.Description);
            }

            // Only the last segment of the suggested new folder goes into subDir; the base part
            // stays in baseDir, and the two are joined again when the folders are created.
            baseDir.Text = (string)Config.GetValue("Download Photos Base Directory");
            subDir.Text = new DirectoryInfo(DefaultFile.GetNewPicturesFolder(baseDir.Text)).Name;

            // With no devices, nothing is selected and only a message is shown.
            if (cameraList.Items.Count > 0)
            {
                SelectInitialDevice();
            }
            else
            {
                MessageBox.Show("An error occurred while communicating with your camera.  Please check the manufacturers web site and verify you have the latest drivers installed for this version of Windows.", "Camera Download");
            }

            // Hides the folder controls, but transfers still use the baseDir and subDir values
            // loaded above.
            if (App.Data.InStoreOrderingEnabled)
            {
                savePhotosLabel.Visible = false;
                savePhotosLabel2.Visible = false;
                subDir.Visible = false;
                browseDir.Visible = false;
                baseDir.Visible = false;
            }

            App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(_treeView, false, false);
            // The short height ends 40 pixels below the options button, above optionsPanel. The
            // tall height adds the panel plus 80 pixels for the OK and Cancel row. The form starts
            // short.
            _shortHeight = options.Bottom + 40;
            _tallHeight = optionsPanel.Bottom + 80;
            Height = _shortHeight;
            optionsPanel.Visible = false;
		}

        /// <summary>
        /// InitializeComponent is not called, so every control field stays null and no method that
        /// touches controls can run on an instance built this way.
        /// </summary>
        public ImageTransferForm()
        {
        }

        /// <summary>
        /// Clears the per-run status, then sends Camera, WiaScanner and CardReader to WIA;
        /// TwainCamera, TwainScanner and FilmRecorder to TWAIN; and RemovableStorage and CD to the
        /// folder copy. None, or any unlisted type, does nothing, which leaves photosTransferred at
        /// 0, and ok_Click reports that as a failed transfer.
        /// </summary>
        private void GetImages(PhotoDeviceInfo deviceInfo)
        {
            photosTransferred = 0;
            statusCancelled = false;
            statusComplete = false;

            switch (deviceInfo.Type)
            {
                case PhotoDeviceType.Camera:
                    WiaGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.WiaScanner:
                    WiaGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.CardReader:
                    WiaGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.TwainCamera:
                    TwainGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.TwainScanner:
                    TwainGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.FilmRecorder:
                    TwainGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.RemovableStorage:  // Legacy device type
                    RemovableStorageGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.CD:
                    RemovableStorageGetImages(deviceInfo);
                    break;
                case PhotoDeviceType.None:
                    break;
            }
        }

        /// <summary>
        /// Removes every readable-format file directly inside each path in deviceInfo.Paths;
        /// subfolders are not searched. A failed delete is logged and the loop goes on with the
        /// next file.
        /// </summary>
        private void RemovableStorageDeleteImages(PhotoDeviceInfo deviceInfo)
        {
            try
            {
                totalTransferred = 0;

                Log.Trace("RemovableStorageDelete folder count - " + deviceInfo.Paths.Count.ToString());

                for (int i = 0; i < deviceInfo.Paths.Count; i++)
                {
                    DirectoryInfo dirInfo = new DirectoryInfo((string)deviceInfo.Paths[i]);

                    foreach (FileFormatInfo ffInfo in FileFormat.ReadableFormats)
                    {
                        FileInfo[] fileInfos = dirInfo.GetFiles("*" + ffInfo.Extension);

                        foreach (FileInfo fileInfo in fileInfos)
                        {
                            try
                            {
                                File.Delete(fileInfo.FullName);
                            }
                            catch (Exception ex)
                            {
                                Log.Exception(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// For each source folder, counts the matching files first so the progress total is known,
        /// then copies them into the TargetFolders entry at the same index. The total grows across
        /// folders: 10 files in the first folder show "of 10", and 5 more in the second make it "of
        /// 15".
        /// </summary>
        private void RemovableStorageGetImages(PhotoDeviceInfo deviceInfo)
        {
            try
            {
                FileFormatInfo ffInfo;
                totalTransferred = 0;

                Log.Trace("RemovableStorage folder count - " + deviceInfo.Paths.Count.ToString());

                for (int i = 0; i < deviceInfo.Paths.Count; i++)
                {
                    DirectoryInfo folder = new DirectoryInfo((string)deviceInfo.Paths[i]);

                    // Needs a TargetFolders entry for every path; CreateTransferFolders makes
                    // exactly one per path when several are found.
                    string destinationPath = TargetFolders[i].Path;
                    
                    for (int index = 0; index < FileFormat.ReadableFormats.Length; index++)
                    {
                        ffInfo = (FileFormatInfo)FileFormat.ReadableFormats[index];
                        FileInfo[] fileInfos = folder.GetFiles("*" + ffInfo.Extension);
                        totalTransferred = totalTransferred + fileInfos.Length;
                    }

                    Log.Trace("RemovableStorage image count, folder - " + totalTransferred.ToString() + ", " + folder);

                    for (int index = 0; index < FileFormat.ReadableFormats.Length; index++)
                    {
                        ffInfo = (FileFormatInfo)FileFormat.ReadableFormats[index];
                        FileInfo[] fileInfos = folder.GetFiles("*" + ffInfo.Extension);

                        foreach (FileInfo fileInfo in fileInfos)
                        {
                            // ProcessFile returns false only when the user has aborted. Returning
                            // here also skips the delete prompt.
                            if (!ProcessFile(fileInfo, destinationPath))
                            {
                                return;
                            }
                        }
                    }
                }

                // The delete offer needs a device that allows deletion, no cancellation and at
                // least one copied item.
                if (_allowDeleteAfterTransfer)
                    {
                        if (!statusCancelled)
                        {
                            if (photosTransferred > 0)
                            {
                                DialogResult result = MessageBox.Show(this, photosTransferred + " items have been successfully copied.  Delete all items from " + deviceInfo.Description + "?",
                                    Application.ProductName, MessageBoxButtons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    RemovableStorageDeleteImages(deviceInfo);
                                }
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed copy, ends the transfer here. Files already
                // copied stay in place and photosTransferred keeps their count.
                Log.Exception(ex);
                MessageBox.Show("An error occurred while transferring the photos.  " + ex.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Copies one file under its own name into destPath, after passing the name through
        /// DefaultFile.GetUnusedFileName. A copy failure propagates to the caller. Returns false
        /// when the user has aborted.
        /// </summary>
        private bool ProcessFile(FileInfo fileInfo, string destPath)
        {
            string destFilenamePath = destPath + "\\" + Path.GetFileName(fileInfo.FullName);
            destFilenamePath = DefaultFile.GetUnusedFileName(destFilenamePath);
            File.Copy(fileInfo.FullName, destFilenamePath, true);

            try
            {
                // File.Copy carries over source attributes such as read-only, so they are reset on
                // the copy. A failure here is only logged.
                File.SetAttributes(destFilenamePath, FileAttributes.Normal);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }

            bool success = IncrementTransfer(totalTransferred);
            return success;
        }

        /// <summary>
        /// Adds one to the count (except during WIA), shows it against total, and pumps messages so
        /// the progress dialog can repaint and accept an Abort click. Example: with
        /// photosTransferred at 3 after the increment and total 12, it shows "Transferring photo 3
        /// of 12" and a progress of 0.25.
        /// </summary>
        private bool IncrementTransfer(int total)
        {
            if (!_isWiaDevice)
                photosTransferred++;

            progressDialog.Message = "Transferring photo " + photosTransferred + " of " + total;
            progressDialog.Progress = ((float)photosTransferred / (float)total);
            Application.DoEvents();

            if (progressDialog.DialogResult == DialogResult.Abort)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Subscribed to WiaDevice.TransferProgress only around the WIA item loop. It turns a 0–100
        /// percentage into a fraction (40 becomes 0.4) and returns false once the progress dialog
        /// has been aborted.
        /// </summary>
        public bool WiaProgressCallback(uint percentageComplete, uint status)
        {
            if (!_isWiaDevice)
                photosTransferred++;

            progressDialog.Progress = (((float)percentageComplete / 100));
            Application.DoEvents();

            if (progressDialog.DialogResult == DialogResult.Abort)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attaches the TWAIN events, starts acquisition on the device, and then waits on the UI
        /// thread until AcquireFinished or AcquireCanceled sets statusComplete. GetImages clears
        /// that flag before this runs.
        /// </summary>
        private void TwainGetImages(PhotoDeviceInfo deviceInfo)
        {
            try
            {
                // These handlers are added each time an acquisition runs. Any earlier
                // subscription is removed first so each handler is called once per event.
                _acquisition.FileTransfer -= new FileTransferEventHandler(acquisition_FileTransfer);
                _acquisition.AcquireCanceled -= new EventHandler(acquisition_AcquireCanceled);
                _acquisition.DeviceEvent -= new DeviceEventHandler(acquisition_DeviceEvent);
                _acquisition.ImageAcquired -= new ImageAcquiredEventHandler(acquisition_ImageAcquired);
                _acquisition.AcquireFinished -= new EventHandler(acquisition_AcquireFinished);
                _acquisition.FileTransfer += new FileTransferEventHandler(acquisition_FileTransfer);
                _acquisition.AcquireCanceled += new EventHandler(acquisition_AcquireCanceled);
                _acquisition.DeviceEvent += new DeviceEventHandler(acquisition_DeviceEvent);
                _acquisition.ImageAcquired += new ImageAcquiredEventHandler(acquisition_ImageAcquired);
                _acquisition.AcquireFinished += new EventHandler(acquisition_AcquireFinished);

                // For TWAIN device types, deviceInfo.Device holds the TWAIN Device object.
                Device td = (Device)deviceInfo.Device;
                td.Acquire(false, true);

                // Polls every 200 ms. DoEvents lets the acquisition events, which set
                // statusComplete, run on this thread.
                while (!statusComplete)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Names each incoming TWAIN image in the first target folder: with photosTransferred at 4
        /// the base is "Photo 005". The .bmp extension is added after GetUnusedFileName has picked
        /// the base name. IncrementTransfer counts the image, and an abort sets CancelPending.
        /// </summary>
        private void acquisition_FileTransfer(object sender, FileTransferEventArgs e)
        {
            string firstPath = TargetFolders[0].Path;

            // find next free file name
            string filenamePath;
            filenamePath = firstPath + "\\" + this.TransferPrefix + " " + (this.photosTransferred + 1).ToString("000");

            filenamePath = DefaultFile.GetUnusedFileName(filenamePath);
            filenamePath = filenamePath + ".bmp";
            e.FileName = filenamePath;
            e.FileFormat = SourceImageFormat.Bmp;

            if (!IncrementTransfer(1)) e.CancelPending = true;
        }

        /// <summary>
        /// Ends the wait loop in TwainGetImages.
        /// </summary>
        private void acquisition_AcquireCanceled(object sender, EventArgs e)
        {
            statusComplete = true;
        }

        /// <summary>
        /// Subscribed in TwainGetImages; takes no action.
        /// </summary>
        private void acquisition_DeviceEvent(object sender, DeviceEventArgs e)
        {
        }

        /// <summary>
        /// Subscribed in TwainGetImages; takes no action.
        /// </summary>
        private void acquisition_ImageAcquired(object sender, AcquireEventArgs e)
        {
        }

        /// <summary>
        /// Ends the wait loop in TwainGetImages.
        /// </summary>
        private void acquisition_AcquireFinished(object sender, EventArgs e)
        {
            statusComplete = true;
        }

        /// <summary>
        /// Opens the device by Id, lets the user choose items in the device's own UI, and then
        /// transfers each chosen item into the first target folder under a numbered name. It stops
        /// at the first failed item. A null device, a cancelled UI or any exception sets
        /// statusCancelled.
        /// </summary>
        private void WiaGetImages(PhotoDeviceInfo deviceInfo)
        {
            try
            {
                WiaDeviceManager wiaDeviceManager = new WiaDeviceManager();
                WiaDevice wiaDevice = wiaDeviceManager.Create(deviceInfo.Id);

                string firstPath = TargetFolders[0].Path;

                if (wiaDevice == null)
                {
                    Log.Trace("wiaDeviceManager.Create returned null.  deviceInfo.Id: " + deviceInfo.Id);
                    MessageBox.Show("Unable to connect to " + deviceInfo.Description + ".  Please make sure it is turned on and connected to the computer", Application.ProductName);
                    statusCancelled = true;
                    return;
                }

                _isWiaDevice = true;

                WiaUIResult wiaUIResult = wiaDevice.GetItemsFromUI(Handle, deviceInfo.Type);
                statusCancelled = wiaUIResult.Cancelled;

                if (statusCancelled)
                {
                    Log.Trace("wiaDevice.GetItemsFromUI returned wiaUIResult.Cancelled.  deviceInfo.Type: " + deviceInfo.Type.ToString());
                    return;
                }

                // Brings the progress dialog back in front once the device UI has closed.
                progressDialog.BringToFront();
                Application.DoEvents();

                int total = wiaUIResult.PhotoItems.Count;
                Log.Trace("WIA image count - " + total.ToString());

                // Attached through the type name, so the handler is shared by every WiaDevice
                // until it is removed after the loop.
                WiaDevice.TransferProgress += new WiaDevice.TransferProgressHandler(WiaProgressCallback);

                // The count starts at 0 and is increased after each successful item. The first
                // file is therefore numbered from 1; for example, it becomes "Photo 001". If no
                // item succeeded, photosTransferred is 0 after the loop.
                photosTransferred = 0;
                progressDialog.Message = "Transferring photo " + (photosTransferred + 1) + " of " + total;

                foreach (WiaPhotoItem photoItem in wiaUIResult.PhotoItems)
                {
                    string filenamePath;
                    filenamePath = firstPath + "\\" + this.TransferPrefix + " " + (this.photosTransferred + 1).ToString("000");
                    filenamePath = DefaultFile.GetUnusedFileName(filenamePath);

                    bool success = photoItem.Transfer(filenamePath, deviceInfo);

                    if (!success)
                        Log.Exception("photoItem.Transfer returned false.  deviceInfo: " + deviceInfo.Description + ", file: " + filenamePath);
                    else
                        photosTransferred++;

                    // && binds before ||, so this reads !success || (Camera &&
                    // !IncrementTransfer(total)). Only the Camera type updates the message and
                    // checks for Abort per item; WiaScanner and CardReader stop only on a failed
                    // item.
                    if (!success || deviceInfo.Type == PhotoDeviceType.Camera && !IncrementTransfer(total))
                        break;
                }

                WiaDevice.TransferProgress -= new WiaDevice.TransferProgressHandler(WiaProgressCallback);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                statusCancelled = true;
            }
            finally
            {
                // Turns counting in IncrementTransfer back on for the TWAIN and folder paths.
                _isWiaDevice = false;
            }
        }

        /// <summary>
        /// Selects the remembered device by exact text, or else the first entry. It then measures
        /// each RemovableStorage or CD device and selects any whose largest folder average exceeds
        /// 10000, so a drive with photos replaces the remembered choice; the last such drive wins.
        /// A scan that throws is ignored and that drive is simply not selected.
        /// </summary>
        protected void SelectInitialDevice()
        {
            // start with removable storage on the assumption that CDs, memory cards, etc. may have been inserted
            string lastDevice = (string)Config.GetValue("Last Device Used");
            // FindStringExact gives -1 when no item matches, which falls back to index 0.
            int index = cameraList.FindStringExact(lastDevice);

            if (index >= 0)
            {
                cameraList.SelectedIndex = index;
            }
            else
            {
                cameraList.SelectedIndex = 0;
            }

            foreach (PhotoDeviceInfo deviceInfo in photoDevices)
            {
                if (deviceInfo.Type == PhotoDeviceType.RemovableStorage || deviceInfo.Type == PhotoDeviceType.CD)
                {
                    try
                    {
                        long avgFileSize = RemovableStorageFindLargestFolder(deviceInfo.Port, deviceInfo);

                        if (avgFileSize > 10000)
                        {
                            cameraList.SelectUserDataItem(deviceInfo);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Resets the walk state, measures the root folder, then walks subfolders in measuring mode
        /// only. Returns the largest average found, or 0 when no folder holds photos. The value
        /// also stays in dirLargestAverageFileSize for the next step.
        /// </summary>
        public long RemovableStorageFindLargestFolder(string startPath, PhotoDeviceInfo deviceInfo)
        {
            scanCount = 0;
            dirLargestAverageFileSize = 0;
            stopProcessing = false;
            DirectoryInfo startDirectoryInfo = new DirectoryInfo(startPath);

            CheckForLargestDirectory(startDirectoryInfo, false);
            RemovableStorageFindPhotoFolders(startPath, deviceInfo, 0, false);

            Log.Trace("Largest folder - " + dirLargestAverageFileSize);
            return dirLargestAverageFileSize;
        }

        /// <summary>
        /// Depth-first walk. Each direct subfolder is measured or added before the walk descends,
        /// and it descends only into folders that pass Search.IsValidLocation. Every call
        /// increments scanCount. With maxDirCount 256, the 257th and later calls return before
        /// listing anything, so their folders are still checked by their parent's loop but their
        /// subfolders are never examined. A GetDirectories exception propagates to the caller.
        /// </summary>
        private void RemovableStorageFindPhotoFolders(string startPath, PhotoDeviceInfo deviceInfo, long minimumDirAverageFileSize, bool addFolders)
        {
            scanCount++;

            if (scanCount > maxDirCount)
            {
                return;
            }

            DirectoryInfo startDirectoryInfo = new DirectoryInfo(startPath);
            DirectoryInfo[] directoryInfo = startDirectoryInfo.GetDirectories();

            for (int i = 0; i < directoryInfo.Length; i++)
            {
                if (stopProcessing)
                {
                    return;
                }

                if (addFolders)
                {
                    AddFolderToProcessingList(directoryInfo[i], deviceInfo, minimumDirAverageFileSize);
                }
                else
                {
                    CheckForLargestDirectory(directoryInfo[i], false);
                }

                if (Search.IsValidLocation(directoryInfo[i], false))
                {
                    RemovableStorageFindPhotoFolders(directoryInfo[i].FullName, deviceInfo, minimumDirAverageFileSize, addFolders);
                }
            }
        }
        
        /// <summary>
        /// With validateFolders false, as every call here passes it, the IsValidLocation check is
        /// skipped and any folder holding photos can raise the maximum.
        /// </summary>
        private void CheckForLargestDirectory(DirectoryInfo directoryInfo, bool validateFolders)
        {
            if (!validateFolders || Search.IsValidLocation(directoryInfo, false))
            {
                long avgFileSize = 0;

                if (Search.ContainsPhotos(directoryInfo, FileFormat.ReadableFormats, out avgFileSize))
                {
                    if (avgFileSize > dirLargestAverageFileSize)
                        dirLargestAverageFileSize = avgFileSize;
                }
            }
        }

        /// <summary>
        /// Adds the folder when its average photo size reaches the smaller of the "Minimum Search
        /// Size" setting and the given minimum. Example: setting 50000 and largest average 2000000
        /// give a threshold of 50000; a largest average of 30000 gives 30000. The folder that set
        /// the largest average therefore always qualifies if it passes IsValidLocation. Paths is
        /// appended to and never cleared here.
        /// </summary>
        private void AddFolderToProcessingList(DirectoryInfo directoryInfo, PhotoDeviceInfo deviceInfo, long minimumDirAverageFileSize)
        {
            if (Search.IsValidLocation(directoryInfo, false))
            {
                long avgFileSize = 0;

                if (Search.ContainsPhotos(directoryInfo, FileFormat.ReadableFormats, out avgFileSize))
                {
                    int minimum = (int)Config.GetValue("Minimum Search Size");
                    minimumDirAverageFileSize = Math.Min(minimum, minimumDirAverageFileSize);

                    if (avgFileSize >= minimumDirAverageFileSize)
                    {
                        deviceInfo.Paths.Add(directoryInfo.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Collects qualifying folders into deviceInfo.Paths, starting with the root and then the
        /// walk in adding mode. minimumDirAverageFileSize should come from a preceding
        /// RemovableStorageFindLargestFolder on the same drive.
        /// </summary>
        public void RemovableStorageAddPhotoFolders(string startPath, PhotoDeviceInfo deviceInfo, long minimumDirAverageFileSize)
        {
            scanCount = 0;
            stopProcessing = false;
            DirectoryInfo startDirectoryInfo = new DirectoryInfo(startPath);

            AddFolderToProcessingList(startDirectoryInfo, deviceInfo, minimumDirAverageFileSize);
            RemovableStorageFindPhotoFolders(startPath, deviceInfo, minimumDirAverageFileSize, true);
        }

        /// <summary>
        /// When any path contains "DCIM" (case-insensitive), removes a path containing "PICTURES"
        /// that is shorter than 12 characters. For example, "E:\PICTURES" (11 characters) is
        /// removed, while "E:\MY PICTURES" (14) is kept. If several paths match, only the last one
        /// found is removed.
        /// </summary>
        public void CompensateForDCIM(ArrayList pathList)
        {
            try
            {
                bool foundDCIM = false;
                string picturesPath = "";

                foreach (string path in pathList)
                {
                    string newPath = path.ToUpper();

                    if (newPath.IndexOf("DCIM") >= 0)
                    {
                        foundDCIM = true;
                    }
                }

                if (!foundDCIM)
                    return;

                foreach (string path in pathList)
                {
                    string newPath = path.ToUpper();

                    if (newPath.IndexOf("PICTURES") >= 0 && newPath.Length < 12)
                    {
                        picturesPath = path;
                    }
                }

                if (picturesPath != "")
                {
                    pathList.Remove(picturesPath);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Calls Delete on every target folder built for this run.
        /// </summary>
        private void RemoveTransferFolders(PhotoDeviceInfo deviceInfo)
        {
            for (int i = 0; i < TargetFolders.Count; i++)
            {
                TargetFolder folder = TargetFolders[i];
                folder.Delete();
            }
        }

        /// <summary>
        /// Works out how many destination folders are needed and adds them to TargetFolders.
        /// Removable storage and CD get one per photo folder found; other devices get one. If the
        /// search throws, it returns with TargetFolders empty.
        /// </summary>
        private void CreateTransferFolders(PhotoDeviceInfo deviceInfo)
        {
            string path = "";
            int folderCount = 0;

            try
            {
                if (deviceInfo.Type == PhotoDeviceType.RemovableStorage || deviceInfo.Type == PhotoDeviceType.CD)
                {
                    // Must run before the next call, because it sets dirLargestAverageFileSize,
                    // which becomes the minimum for adding folders.
                    RemovableStorageFindLargestFolder(deviceInfo.Port, deviceInfo);
                    RemovableStorageAddPhotoFolders(deviceInfo.Port, deviceInfo, dirLargestAverageFileSize);
                    CompensateForDCIM(deviceInfo.Paths);
                    folderCount = deviceInfo.Paths.Count;
                }
                else
                {
                    folderCount = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was an error while searching for photos.  " + ex.Message, Application.ProductName);
                return;
            }

            try
            {
                // Exactly one folder goes to baseDir\subDir as typed. Zero folders (no photos
                // found) reach the loop below and add nothing, so the copy does nothing and
                // ok_Click reports that no photos were transferred.
                if (folderCount == 1)
                {
                    path = baseDir.Text + Path.DirectorySeparatorChar + subDir.Text;
                    TargetFolder deviceFolderInfo = new TargetFolder(path);
                    TargetFolders.Add(deviceFolderInfo);
                }
                else
                {
                    for (int i = 0; i < folderCount; i++)
                    {
                        #region Create folder


                        // Asks for a new folder name on every pass. Only the Name of the returned
                        // path is kept and joined to baseDir.
                        string pictureName = new DirectoryInfo(DefaultFile.GetNewPicturesFolder(baseDir.Text, subDir.Text)).Name;
                        path = baseDir.Text + Path.DirectorySeparatorChar + pictureName;

                        #endregion
                        
                        TargetFolder deviceFolderInfo = new TargetFolder(path);
                        TargetFolders.Add(deviceFolderInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid directory - " + path + ".  " + ex.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Restores the error mode saved by the constructor before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Win32.SetErrorMode(previousSystemErrorMode);
            base.Dispose(disposing);
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImageTransferForm));
            this.options = new System.Windows.Forms.Button();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.browseDir = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cameraList = new Normero.PhotoFinale.Controls.DataComboBox();
            this.savePhotosLabel = new System.Windows.Forms.Label();
            this.savePhotosLabel2 = new System.Windows.Forms.Label();
            this.baseDir = new System.Windows.Forms.Label();
            this.subDir = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cancel = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.categoryTextBox = new SharpLibrary.WinControls.ButtonTextBox();
            this.selectButton = new SharpLibrary.WinControls.ButtonEx();
            this.newButton = new SharpLibrary.WinControls.ButtonEx();
            this._treeView = new SharpLibrary.WinControls.TreeViewEx();
            this.popup = new SharpLibrary.WinControls.PopupControl();
            this.optionsPanel.SuspendLayout();
            this.categoryTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popup)).BeginInit();
            this.SuspendLayout();
            // 
            // options
            // 
            this.options.BackColor = System.Drawing.SystemColors.Control;
            this.options.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.options.Location = new System.Drawing.Point(13, 216);
            this.options.Name = "options";
            this.options.Size = new System.Drawing.Size(75, 22);
            this.options.TabIndex = 5;
            this.options.Text = "Options >>";
            this.options.Click += new System.EventHandler(this.options_Click);
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.savePhotosLabel2);
            this.optionsPanel.Controls.Add(this.savePhotosLabel);
            this.optionsPanel.Controls.Add(this.browseDir);
            this.optionsPanel.Controls.Add(this.baseDir);
            this.optionsPanel.Controls.Add(this.subDir);
            this.optionsPanel.Location = new System.Drawing.Point(5, 261);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(450, 112);
            this.optionsPanel.TabIndex = 7;
            // 
            // browseDir
            // 
            this.browseDir.BackColor = System.Drawing.SystemColors.Control;
            this.browseDir.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.browseDir.Location = new System.Drawing.Point(248, 25);
            this.browseDir.Name = "browseDir";
            this.browseDir.Size = new System.Drawing.Size(75, 22);
            this.browseDir.TabIndex = 3;
            this.browseDir.Text = "Browse...";
            this.browseDir.Click += new System.EventHandler(this.browseDir_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(250, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "Get photos from:";
            // 
            // cameraList
            // 
            this.cameraList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraList.Location = new System.Drawing.Point(13, 35);
            this.cameraList.Name = "cameraList";
            this.cameraList.Size = new System.Drawing.Size(299, 21);
            this.cameraList.TabIndex = 1;
            this.cameraList.SelectedIndexChanged += new System.EventHandler(this.cameraList_SelectedIndexChanged);
            // 
            // savePhotosLabel
            // 
            this.savePhotosLabel.Location = new System.Drawing.Point(6, 7);
            this.savePhotosLabel.Name = "savePhotosLabel";
            this.savePhotosLabel.Size = new System.Drawing.Size(93, 19);
            this.savePhotosLabel.TabIndex = 0;
            this.savePhotosLabel.Text = "Folder:";
            // 
            // savePhotosLabel2
            // 
            this.savePhotosLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.savePhotosLabel2.Location = new System.Drawing.Point(83, 7);
            this.savePhotosLabel2.Name = "savePhotosLabel2";
            this.savePhotosLabel2.Size = new System.Drawing.Size(325, 19);
            this.savePhotosLabel2.TabIndex = 1;
            this.savePhotosLabel2.Text = "(type new folder name or browse to use an existing folder)";
            // 
            // baseDir
            // 
            this.baseDir.BackColor = System.Drawing.Color.LightSteelBlue;
            this.baseDir.ForeColor = System.Drawing.Color.Gray;
            this.baseDir.Location = new System.Drawing.Point(7, 52);
            this.baseDir.Name = "baseDir";
            this.baseDir.Size = new System.Drawing.Size(377, 52);
            this.baseDir.TabIndex = 4;
            // 
            // subDir
            // 
            this.subDir.Location = new System.Drawing.Point(9, 27);
            this.subDir.Name = "subDir";
            this.subDir.Size = new System.Drawing.Size(233, 20);
            this.subDir.TabIndex = 2;
            this.subDir.Text = "";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(429, 83);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.BackColor = System.Drawing.SystemColors.Control;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Location = new System.Drawing.Point(415, 381);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(80, 24);
            this.cancel.TabIndex = 0;
            this.cancel.Text = "Cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.BackColor = System.Drawing.SystemColors.Control;
            this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok.Location = new System.Drawing.Point(327, 381);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(80, 24);
            this.ok.TabIndex = 8;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(433, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 33;
            this.pictureBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select a category for these photos:";
            // 
            // categoryTextBox
            // 
            this.categoryTextBox.BackColor = System.Drawing.Color.White;
            this.categoryTextBox.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.categoryTextBox.Buttons.AddRange(new SharpLibrary.WinControls.ButtonEx[] {
            this.newButton,
            this.selectButton});
            this.categoryTextBox.ButtonsMargin = 1;
            this.categoryTextBox.ButtonsWidth = 64;
            this.categoryTextBox.Controls.Add(this.selectButton);
            this.categoryTextBox.Controls.Add(this.newButton);
            this.categoryTextBox.DisableBackColor = System.Drawing.SystemColors.Control;
            this.categoryTextBox.DrawBorder = true;
            this.categoryTextBox.DrawFlat = false;
            this.categoryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryTextBox.Location = new System.Drawing.Point(13, 107);
            this.categoryTextBox.Multiline = true;
            this.categoryTextBox.Name = "categoryTextBox";
            this.categoryTextBox.ReadOnly = true;
            this.categoryTextBox.Size = new System.Drawing.Size(299, 25);
            this.categoryTextBox.TabIndex = 3;
            this.categoryTextBox.WordWrap = false;
            // 
            // selectButton
            // 
            this.selectButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectButton.DrawFocusRectangle = false;
            this.selectButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectButton.Location = new System.Drawing.Point(165, 1);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(64, 19);
            this.selectButton.TabIndex = 0;
            this.selectButton.Text = "Select...";
            this.selectButton.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2003;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // newButton
            // 
            this.newButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.newButton.DrawFocusRectangle = false;
            this.newButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newButton.Location = new System.Drawing.Point(230, 1);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(64, 19);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "New...";
            this.newButton.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2003;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // _treeView
            // 
            this._treeView.BackColor = System.Drawing.SystemColors.Window;
            this._treeView.ImageIndex = -1;
            this._treeView.Location = new System.Drawing.Point(352, 164);
            this._treeView.Name = "_treeView";
            this._treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("Node1")}),
            new System.Windows.Forms.TreeNode("Node2")});
            this._treeView.SelectedImageIndex = -1;
            this._treeView.ShowLines = false;
            this._treeView.ShowPlusMinus = false;
            this._treeView.ShowRootLines = false;
            this._treeView.Size = new System.Drawing.Size(151, 38);
            this._treeView.TabIndex = 4;
            this._treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._treeView_AfterSelect);
            // 
            // popup
            // 
            this.popup.ChildControl = this._treeView;
            this.popup.DropDownCloseMode = SharpLibrary.WinControls.DropDownCloseMode.SingleClick;
            this.popup.DropDownHeight = 350;
            this.popup.DropDownWidth = 220;
            this.popup.VisualStyle = SharpLibrary.WinControls.VisualStyle.Office2003;
            // 
            // ImageTransferForm
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(507, 416);
            this.ControlBox = false;
            this.Controls.Add(this._treeView);
            this.Controls.Add(this.options);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.categoryTextBox);
            this.Controls.Add(this.cameraList);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageTransferForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image Transfer";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpRequested_Click);
            this.optionsPanel.ResumeLayout(false);
            this.categoryTextBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popup)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs a whole transfer on the UI thread. On success it stores the device and closes the
        /// dialog with OK. On cancellation or zero items it removes the target folders and leaves
        /// the dialog open for another try. The finally block always closes the progress dialog and
        /// re-enables the form.
        /// </summary>
        private void ok_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (categoryTextBox.Text == "")
                {
                    MessageBox.Show("Click 'Select' to put these photos into an existing category, or click 'New' put them into a new category.", App.Data.ProductName);
                    return;
                }

                Enabled = false;

                // Message will be updated later in the process
                progressDialog = new BusyProgressForm("Preparing to transfer photos...");
                progressDialog.Show();
                Application.DoEvents();

                int index = cameraList.SelectedIndex;
                PhotoDeviceInfo deviceInfo = (PhotoDeviceInfo)cameraList.GetUserData(index);

                TargetFolders = new List<TargetFolder>();

                // Tests Scanner as a bit mask, so any device type whose value shares a bit with it
                // must pass the command availability check.
                if (((int)deviceInfo.Type & (int)PhotoDeviceType.Scanner) > 0)
                {
                    ScannerDeviceTransferCommand command = new ScannerDeviceTransferCommand();
                    if (!App.Command.Available(command))
                    {
                        // Without the scanner command, the dialog closes as cancelled before any
                        // folders are made.
                        DialogResult = DialogResult.Cancel;
                        Close();
                        popup.Dispose();
                        return;
                    }
                }

                CreateTransferFolders(deviceInfo);
                
                GetImages(deviceInfo);

                // A cancelled run removes its folders even if some items were copied. The message
                // is shown only when nothing was transferred.
                if (statusCancelled || photosTransferred == 0)
                {
                    RemoveTransferFolders(deviceInfo);
                    if (photosTransferred == 0)
                    {
                        MessageBox.Show("Either the " + deviceInfo.Name + " has not transferred any photos or is not connected to the computer.", Application.ProductName);
                    }
                    return;
                }

                // SelectInitialDevice finds this description again with FindStringExact on the
                // next opening.
                Config.SetValue("Last Device Used", deviceInfo.Description);

                DialogResult = DialogResult.OK;
                Close();
                popup.Dispose();
            }
            finally
            {
                if (progressDialog != null)
                {
                    progressDialog.Close();
                }
                Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the category popup and closes the dialog as cancelled.
        /// </summary>
        private void cancel_Click(object sender, System.EventArgs e)
		{
            popup.Dispose();
			DialogResult = DialogResult.Cancel;
			Close();
        }

        /// <summary>
        /// Each node's Tag holds its CategoryInfo. A node with Id 0 cannot be chosen: the selection
        /// and text are cleared, and SelectedCategory keeps its earlier value.
        /// </summary>
        private void _treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CategoryInfo info = (CategoryInfo)e.Node.Tag;

            if (info.Id == 0)
            {
                _treeView.SelectedNode = null;
                categoryTextBox.Text = "";
                return;
            }

            categoryTextBox.Text = e.Node.Text;
            SelectedCategory = info;
        }

        /// <summary>
        /// Compares against _tallHeight to decide which way to toggle, so any other height expands
        /// the form.
        /// </summary>
        private void options_Click(object sender, System.EventArgs e)
        {
            if (Height == _tallHeight)
            {
                Height = _shortHeight;
                options.Text = "Options >>";
                optionsPanel.Visible = false;
            }
            else
            {
                Height = _tallHeight;
                options.Text = "Options <<";
                optionsPanel.Visible = true;
            }
        }

        /// <summary>
        /// Opens the category tree popup anchored at the top-left corner of the category box.
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e)
        {
            popup.ParentControl = categoryTextBox;
            popup.ShowPopup(new Point(0, 0));
        }

        /// <summary>
        /// Lets the navigation control add a category, rebuilds the tree so it appears, and selects
        /// it. A null result leaves the current choice unchanged, and an Id of 0 clears it as in
        /// the tree handler.
        /// </summary>
        private void newButton_Click(object sender, EventArgs e)
        {
            CategoryInfo info = App.Data.MainForm.NavigationControl.UserAddCategory();
            App.Data.MainForm.NavigationControl.InitializeCategoryChooserTree(_treeView, false, false);
            App.Data.MainForm.NavigationControl.SelectCategory(_treeView, info);
            if (info != null)
            {
                if (info.Id == 0)
                {
                    _treeView.SelectedNode = null;
                    categoryTextBox.Text = "";
                    return;
                }

                categoryTextBox.Text = info.Name;
                SelectedCategory = info;
            }
        }

        /// <summary>
        /// Splits the chosen folder into its parent and its last segment so baseDir\subDir rebuilds
        /// it later. For example, "D:\Photos\Trip" gives baseDir "D:\Photos" and subDir "Trip". The
        /// parent is saved to settings at once.
        /// </summary>
        private void browseDir_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            string description;

            SelectDirectory dirDialog = new SelectDirectory();
            dirDialog.OnlyFilesystem = true;
            description = "Select a Folder for the transferred Photos\n";
            description += "____________________________________________________________\n";
            dirDialog.DescriptionText = description;
            dirDialog.DirectoryPathIn = baseDir.Text;
            dialogResult = dirDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                baseDir.Text = System.IO.Directory.GetParent(dirDialog.DirectoryPathOut).FullName;
                subDir.Text = new DirectoryInfo(dirDialog.DirectoryPathOut).Name;
                Config.SetValue("Download Photos Base Directory", baseDir.Text);
                Config.SaveSettings();
            }
        }

        /// <summary>
        /// F1 on the dialog opens the "Camera" help topic.
        /// </summary>
        private void HelpRequested_Click(object sender, HelpEventArgs hlpevent)
        {
            QuickHelp.ShowTopic("Camera");
        }

        /// <summary>
        /// Recomputes the delete-after-transfer setting for the newly selected device. Only
        /// RemovableStorage allows it; Camera, CD and every other type turn it off. Exceptions are
        /// logged.
        /// </summary>
        private void cameraList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = cameraList.SelectedIndex;
                PhotoDeviceInfo deviceInfo = (PhotoDeviceInfo)cameraList.GetUserData(index);

                _allowDeleteAfterTransfer = false;
                
                if (deviceInfo.Type == PhotoDeviceType.RemovableStorage)  // old removable
                {
                    _allowDeleteAfterTransfer = true;
                }
                else if (deviceInfo.Type == PhotoDeviceType.Camera) // old camera
                {
                    _allowDeleteAfterTransfer = false;
                }
                else                       // CD, Scanner
                {
                    _allowDeleteAfterTransfer = false;
                }

            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }
	}
}
