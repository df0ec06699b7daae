#region Using directives

using System.Windows.Forms;

using SharpLibrary.Utility;

#endregion

namespace Normero.PhotoFinale.Controls
{
}
