/*
 * Lists the outcomes of a license peek. Unknown is zero, and the others are 2, 4 and 8.
 */
using System.Security.Policy;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Elrora.Licensing
{
	public enum PeekResult
	{
		Unknown = 0,
		Valid = 2,
		Invalid = 2 * 2,
		NeedsUser = 2 * 2 * 2
	}
}
