using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The docked pane that lists the saved selection filters.
    /// </summary>
    internal sealed class SelectionFilterDockPane : DockPaneBase<SelectionFilterDockPaneControl>
    {
        /// <summary>
        /// Reads the filters saved in the user's selection filter store, one a file, as the
        /// designer's Export writes them.
        /// </summary>
        public SelectionFilterDockPane()
        {
            if (Directory.Exists(Registry.PathUserSelectionFilterStore))
            {
                SelectionFilters.AddRange(Directory.GetFiles(Registry.PathUserSelectionFilterStore).Select(file => SelectionFilter.FromCustomSerializedString(File.ReadAllText(file))));
            }
        }

        public List<SelectionFilter> SelectionFilters { get; } = new List<SelectionFilter>();

        public override string Title => "Selection Filter";

        public override string Caption => "Selection Filter";

        public override string HelpText => "The saved selection filters.";

        public override DockPosition DefaultDockPosition => DockPosition.Tabbed;

        public override DockablePaneId PaneId => new DockablePaneId(typeof(SelectionFilterDockPane).GUID);
    }
}
