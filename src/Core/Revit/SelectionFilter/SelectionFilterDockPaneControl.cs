using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The control that the selection filter pane hosts: the names of the pane's saved filters.
    /// </summary>
    internal sealed class SelectionFilterDockPaneControl : UserControl
    {
        public SelectionFilterDockPaneControl()
        {
            ListBox namesListBox = new ListBox { Dock = DockStyle.Fill };
            namesListBox.Items.AddRange(DockPaneRegistry.GetPane<SelectionFilterDockPane>().SelectionFilters.Select(filter => filter.Name).ToArray<object>());
            Controls.Add(namesListBox);
        }
    }
}
