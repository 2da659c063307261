using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DockPaneHelper
    {
        /// <summary>
        /// Shows the registered pane of the given type; fails when no such pane is registered.
        /// </summary>
        internal static Result ShowDockPane<TPane>() where TPane : class, IDockPane
        {
            TPane pane = DockPaneRegistry.GetPane<TPane>();
            if (pane == null)
            {
                return Result.Failed;
            }
            ActiveDocumentContext.RevitUIApplication.GetDockablePane(pane.PaneId).Show();
            return Result.Succeeded;
        }
    }
}
