using System;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    /// <summary>
    /// Registers the family browser DockPane.
    /// </summary>
    // The first commit hides this pane's id, texts and position; they are not recovered: each
    // yields its type's default.
    internal sealed class FamilyBrowserPaneProvider : DockPaneBase<FamilyBrowserControl>
    {
        public override string Title => "";

        public override string Caption => "";

        public override string HelpText => "";

        public override DockPosition DefaultDockPosition => default(DockPosition);

        public override DockablePaneId PaneId => new DockablePaneId(Guid.Empty);
    }
}
