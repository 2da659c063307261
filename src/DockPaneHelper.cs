using System.Linq;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DockPaneHelper
    {
        /// <summary>
        /// Shows the registered pane that holds a control of the given type; fails when no such
        /// pane is registered.
        /// </summary>
        internal static Result ShowDockPane<TControl>() where TControl : new()
        {
            DockPaneBase<TControl> pane = DockPaneRegistry.panes.Values.OfType<DockPaneBase<TControl>>().FirstOrDefault();
            if (pane == null)
            {
                return Result.Failed;
            }
            ActiveDocumentContext.RevitUIApplication.GetDockablePane(pane.PaneId).Show();
            return Result.Succeeded;
        }
    }
}
