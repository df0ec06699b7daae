/*
 * Extends a list-view column header with a public SortField value for each column.
 */
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	class ThumbBrowserColumnHeader : ColumnHeader
	{
		public SortField SortField;
	}
}
