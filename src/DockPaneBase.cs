using System;
using System.IO;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A dockable pane that shows one control, created when Revit sets the pane up.
    /// </summary>
    internal abstract class DockPaneBase<TControl> : IDockablePaneProvider, IDockPane
        where TControl : new()
    {
        public abstract string Title { get; }

        public abstract string Caption { get; }

        public abstract string HelpText { get; }

        public abstract DockPosition DefaultDockPosition { get; }

        public abstract DockablePaneId PaneId { get; }

        public TControl Control { get; private set; }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            Control = new TControl();
            try
            {
                data.FrameworkElement = ToFrameworkElement(Control);
            }
            catch (Exception e) when (e is FileNotFoundException || e is TypeLoadException)
            {
                // A host without WPF shows the pane without its control.
            }
            data.InitialState = new DockablePaneState { DockPosition = DefaultDockPosition };
        }

        private static object ToFrameworkElement(object control)
        {
            return control as System.Windows.FrameworkElement
                ?? new System.Windows.Forms.Integration.WindowsFormsHost { Child = (System.Windows.Forms.Control)control };
        }
    }
}
