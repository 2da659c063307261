using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Registers the add-in's dockable panes with Revit and keeps one instance of each.
    /// </summary>
    internal static class DockPaneRegistry
    {
        private static readonly Dictionary<Type, object> panes = new Dictionary<Type, object>();

        internal static TPane Register<TPane, TControl>()
            where TPane : DockPaneBase<TControl>, new()
            where TControl : new()
        {
            TPane pane = new TPane();
            // Kept first, so the pane's control finds it while Revit sets the pane up.
            panes[typeof(TPane)] = pane;
            ActiveDocumentContext.RevitUIControlledApplication.RegisterDockablePane(pane.PaneId, pane.Title, pane);
            return pane;
        }

        internal static TPane GetPane<TPane>()
            where TPane : class
        {
            return panes.TryGetValue(typeof(TPane), out object pane) ? (TPane)pane : null;
        }
    }
}
