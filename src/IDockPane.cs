using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A pane of the add-in by the id under which Revit knows it.
    /// </summary>
    internal interface IDockPane
    {
        DockablePaneId PaneId { get; }
    }
}
