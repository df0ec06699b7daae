/*
 * Holds the form that busy and overwrite dialogs are shown over.
 */
#region

using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	public class AppDataBase
	{
		public Form ParentForm;

		public AppDataBase()
		{
		}
	}
}
