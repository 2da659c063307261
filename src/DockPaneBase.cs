using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A dockable pane that shows one control, created when Revit sets the pane up.
    /// </summary>
    internal abstract class DockPaneBase<TControl> : IDockablePaneProvider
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
            object control = Control;
            data.FrameworkElement = control as System.Windows.FrameworkElement
                ?? new System.Windows.Forms.Integration.WindowsFormsHost { Child = (System.Windows.Forms.Control)control };
            data.InitialState = new DockablePaneState { DockPosition = DefaultDockPosition };
        }
    }
}
