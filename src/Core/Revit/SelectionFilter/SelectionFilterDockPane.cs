using System.Collections.Generic;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The docked pane that lists the saved selection filters.
    /// </summary>
    internal sealed class SelectionFilterDockPane : UserControl
    {
        public List<SelectionFilter> SelectionFilters { get; } = new List<SelectionFilter>();
    }
}
