namespace Normero.PhotoFinale
{
	public class PhotoFinaleFileAssociation : Utility.FileAssociation
	{
		/// <summary>
		/// Compares the shell open handler for the extension, lowercased, against this program's
		/// document name or the NormeroTransfer one; a missing handler (null) never matches, so it
		/// counts as unregistered.
		/// </summary>
		public static bool IsRegistered(string extension)
		{
			string registeredApplication = GetShellOpen(extension);
			
			// if it's null then it is definately not registered
			if(registeredApplication != null)
			{
				// force it to lower so the test below work
				registeredApplication = registeredApplication.ToLower();
			}

			// Example: ".JPG" gives "photofinale.jpg.document" after lowercasing, so the
			// comparison ignores case on both sides.
			string PhotoFinaleApplication = "photofinale" + extension + ".document";
			// force it to lower so the test below work
			PhotoFinaleApplication = PhotoFinaleApplication.ToLower();
			
			// test if we registered the extension or NormeroTransfer has registered it
			// We don't really care since either one is fine.  NormeroTransfer can handle
			// either format correctly.  We only want to unregister it if no other software
			// is handling is.
			if(registeredApplication == PhotoFinaleApplication || registeredApplication == "normerotransfer.jpg.document")
			{
				return true;
			}

			return false;

		}

		public static void Register(string extension, bool setAssociation)
		{
			if(setAssociation)
			{
				// Substring(1) drops the leading dot, so ".jpg" is described as "JPG - Handled by
				// Photo Finale"; the extension must be non-empty.
				AddShellOpen(extension, Utility.AppLocation.Directory + "\\NormeroTransfer.exe", Utility.AppLocation.Directory + "\\PhotoFinale.ico", (extension.Substring(1).ToUpper()+ " - Handled by Photo Finale"));
			}
			else
			{
				RemoveShellOpen(extension, Utility.AppLocation.FullPath);
			}
		}
	}
}
