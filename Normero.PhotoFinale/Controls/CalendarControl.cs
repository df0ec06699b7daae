/*
 * Declares the modes a calendar view can show, and a visibility flag whose Hide and Show map to 0
 * and 1.
 */
#region Using directives

using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Properties;

#endregion

namespace Normero.PhotoFinale.Controls
{  
    public enum CalendarDisplayMode
    {
        Months,
        Years,
        Graph
    }

    public enum CalendarVisible
    {
        Hide = 0,
        Show = 1
    }
}
