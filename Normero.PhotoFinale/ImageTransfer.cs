/*
 * Finds attached photo sources (TWAIN, optical drives, USB storage and WIA) and keeps asking the
 * user to retry while none are found. It then passes the list and the TWAIN acquisition object to
 * an ImageTransferForm and copies back its result, target folders and category. The order in which
 * sources are listed depends on the package, and each finder logs its own exceptions so that one
 * failing source does not stop the others. TargetFolder creates its directory if it is missing and
 * remembers this, so Delete removes only folders it created.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Atalasoft.Twain;
using GarlaRa;
using System.Collections.Generic;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Hardware;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale {
	/// <summary>
	/// Summary description for ImageTransfer.
	/// </summary>
	public class ImageTransfer {
		public DialogResult DialogResult;
		public List<TargetFolder> TargetFolders;
		public CategoryInfo SelectedCategory;

        private ImageTransferForm _imageTransferForm;

		private PhotoDeviceType photoDeviceTypes;
		private ArrayList photoDevices;		// of PhotoDeviceInfo

		private Form parent;
		private Acquisition _acquisition;

		public ImageTransfer(Form parent, PhotoDeviceType photoDeviceTypes) {
			this.parent = parent;
			this.photoDeviceTypes = photoDeviceTypes;
		}

		public void ShowDialog() {
			// Starting at Retry makes the loop scan at least once. It stops when a device is found
			// or the user answers Cancel. If an earlier call already found devices, no rescan
			// happens and that list is reused.
			DialogResult result = DialogResult.Retry;
			while ((photoDevices == null || photoDevices.Count == 0) && result == DialogResult.Retry) {
				this.FindPhotoDevices();

				if (this.photoDevices.Count == 0) {
					result = MessageBox.Show("Cannot find any images to transfer.  Please make sure the device is turned on and attached to the computer.", Application.ProductName, MessageBoxButtons.RetryCancel);
				}
			}

			if (this.photoDevices.Count > 0) {
				// _acquisition is still null if TWAIN enumeration was skipped or failed before it
				// was assigned.
				_imageTransferForm = new ImageTransferForm(photoDeviceTypes, photoDevices, _acquisition);
				_imageTransferForm.ShowDialog(this.parent);

				this.DialogResult = _imageTransferForm.DialogResult;
				this.TargetFolders = _imageTransferForm.TargetFolders;
				this.SelectedCategory = _imageTransferForm.SelectedCategory;
			} else {
				// On cancel, TargetFolders and SelectedCategory keep their previous values.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void FindPhotoDevices() {
			// Each scan uses a fresh list, so retries do not add duplicate entries.
			this.photoDevices = new ArrayList();

			// The call order sets the list order. QuickStart moves optical drives to the end.
			if (App.Data.Package != Package.QuickStart) {
				this.FindTwainDevices();
				this.FindCDRoms();
				this.FindUSBStorage();
				this.FindWIADevices();
			} else {
				this.FindTwainDevices();
				this.FindUSBStorage();
				this.FindWIADevices();
				this.FindCDRoms();
			}
		}

		private void FindWIADevices() {
			try {
				Log.Trace("Enumerating WIA Devices");
				GarlaRa.WiaDeviceManager wiaManager = new WiaDeviceManager();
				if (wiaManager != null) {
					wiaManager.GetDevices(this.photoDeviceTypes, this.photoDevices);
				}
			} catch (Exception exp) {
				Log.Exception(exp);
			}
		}

		private void FindTwainDevices() {
			try {
				// NoTwainCamera skips only TWAIN. CameraOnly skips USB and optical drives, but
				// TWAIN and WIA still run.
				if (photoDeviceTypes == PhotoDeviceType.NoTwainCamera) {
					return;
				}

				Log.Trace("Enumerating TWAIN Devices");
                // The acquisition object is kept for the transfer form. Each device's Name is used
                // as both its name and its description.
                _acquisition = new Acquisition(parent);
                foreach (Device device in _acquisition.Devices) {
                    PhotoDeviceInfo info = new PhotoDeviceInfo();
                    info.Type = PhotoDeviceType.TwainCamera;
                    info.Name = device.Name;
                    info.Description = device.Name;

                    info.Device = device;
                    this.photoDevices.Add(info);
                }
			} catch (System.Exception exp) {
				Log.Exception(exp);
			}
		}

		private void FindUSBStorage() {
			try {
				if (photoDeviceTypes == PhotoDeviceType.CameraOnly) {
					return;
				}

				Log.Trace("Enumerating USB Devices");
				USBStorage usbStorage = new USBStorage();
				usbStorage.GetDevices(photoDevices);
			} catch (Exception exp) {
				Log.Exception(exp);
			}
		}

		private void FindCDRoms() {
			try {
				if (photoDeviceTypes == PhotoDeviceType.CameraOnly) {
					return;
				}

				Log.Trace("Enumerating Optical Storage Devices");
				CDROMStorage cdrom;
				cdrom = new CDROMStorage();
				cdrom.GetDevices(photoDevices);
			} catch (Exception exp) {
				Log.Exception(exp);
			}
		}
	}

	public class TargetFolder {
		public string Path;
		protected bool implicitlyCreated = false;

		public TargetFolder(string path) {
			this.Path = path;

			// implicitlyCreated is set only when this constructor made the directory.
			if (!System.IO.Directory.Exists(this.Path)) {
				System.IO.Directory.CreateDirectory(this.Path);
				this.implicitlyCreated = true;
			}
		}

		public void Delete() {
			if (this.implicitlyCreated == true) {
				// The recursive delete also removes any files copied into the folder.
				System.IO.Directory.Delete(this.Path, true);
			}
		}
	}
}
