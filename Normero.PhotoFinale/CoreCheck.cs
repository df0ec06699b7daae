/*
 * Checks the application's license through the .NET LicenseManager, using the provider named in
 * the class attribute, and reports whether the running copy counts as a trial. It also lets the
 * user revoke the license by deleting the matching license files in the program directory. IsTrial
 * reports true until GetLicense has stored an ExtendedLicense.
 */
using System;
using System.ComponentModel;

using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Resources;

using Elrora.Licensing;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
    /// <summary>
    /// LicenseManager.Validate reads this attribute to choose the provider that issues the license.
    /// </summary>
    [LicenseProvider(typeof(ExtendedLicenseProvider))]
    public class CoreCheck
    {
        public const string ExpiredMessage = "This trial version has expired.  Please visit www.vendor.example to purchase Photo Finale.";
        /// <summary>
        /// Holds whatever the provider returned; _extendedLicense is the same object when it is an
        /// ExtendedLicense, otherwise null.
        /// </summary>
        private License _license = null;
        private ExtendedLicense _extendedLicense = null;

        public CoreCheck()
        {
        }

        public void GetLicense()
        {
            // Validate throws LicenseException when no valid license can be granted, and nothing
            // here catches it, so it reaches the caller.
            this._license = LicenseManager.Validate(typeof(CoreCheck), this);
            this._extendedLicense = _license as ExtendedLicense;
        }

        public void UnKey()
        {
            try
            {
                if (System.Windows.Forms.DialogResult.Yes != MessageBox.Show("Are you sure you want to revoke the license on this system?." + "\r\n\r\n" + "Continuing will allow a deactivation code to be sent to Normero for your system.", Application.ProductName, MessageBoxButtons.YesNo))
                    return;

                // If no license file matches this pattern, the user is told and nothing is
                // deleted.
                string[] files = Directory.GetFiles(IOUtil.ProgramDirectory, "Normero.PhotoFinale.DLL.licenses*.*");
                if (files.Length == 0)
                {
                    MessageBox.Show("Photo Finale registration was not detected on this system.", "Revoke License");
                    return;
                }
                foreach (string file in files)
                    File.Delete(file);

                // The code joins the brand account name with the current tick count, so each
                // revocation shows a different code.
                MessageBox.Show("This product has been deactivated and may not be activated on this system again without purchasing a new product key." + "\r\n\r\n" +
                    "Revocation code: " + App.Data.Brand.AccountName + "-" + DateTime.Now.Ticks.ToString(), Application.ProductName);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Deleting files in the program directory can fail for users without write rights
                // there.
                MessageBox.Show("You don't have permission to revoke the license for Photo Finale.  Please login as Administrator and try again.", "Revoke License");
                Log.Exception(ex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while trying to revoke the license.", "Revoke License");
                Log.Exception(ex);
            }
        }

        public bool IsTrial
        {
            get
            {
                try
                {
                    // Covers two cases: GetLicense was never called, or the provider returned some
                    // other license type.
                    if (_extendedLicense == null)
                        return true; //evaluation
                    return _extendedLicense.IsTrial;
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                }

                // Any exception while reading the license also falls back to trial rather than
                // licensed.
                return true;
            }
        }
    }
}
