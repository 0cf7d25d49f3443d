using System.Collections.Generic;

namespace EvreTix.Blnk
{
    /// <summary>
    /// The reports chosen in a selection control, in the order they were selected.
    /// </summary>
    public class SelectedReports : List<SelectedReport>
    {
    }
}
