/*
 * Supplies the settings a generic dockable-pane base reads to register a Revit pane hosting the
 * find-elements control. Each setting is looked up from a helper on every read.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Registers the find elements DockPane.
    /// DockPane 注册类
    /// </summary>
    internal sealed class FindElementsDockPane : DockPaneBase<Core.Revit.Reporting.FindElementsDockPaneControl>
    {
        /// <summary>
        /// Static, so every instance shares one value, read and written only through PaneIdValue.
        /// </summary>
        private static string _paneIdValue;

        public FindElementsDockPane()
        {

        }

        public static string PaneIdValue
        {
            get
            {
                return _paneIdValue;
            }
            set
            {
                _paneIdValue = value;
            }
        }

        public override string Title => StaticHolder0066.GetValue();

        public override string Caption => SelfHolder0874.GetValue();

        public override string HelpText => PaneDescriptions.GetValue();

        /// <summary>
        /// An integer constant is cast straight to DockPosition, with no check that it is a defined
        /// member.
        /// </summary>
        public override DockPosition DefaultDockPosition => (DockPosition)StateCodes.GetConstant(19920);

        /// <summary>
        /// Computed on every read, separately from PaneIdValue.
        /// </summary>
        public override DockablePaneId PaneId => SpellChecker2.GetValue();
    }
}
