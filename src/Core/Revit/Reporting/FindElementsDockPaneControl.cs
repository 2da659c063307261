using System.Windows.Forms;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// The control that the find elements pane hosts. The pane creates it when Revit sets the pane
    /// up; no file holds its contents.
    /// </summary>
    internal sealed class FindElementsDockPaneControl : UserControl
    {
    }
}
