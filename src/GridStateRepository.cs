using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Manages settings for specifying multiple unique <see cref="GridControl"/> configuration settings.
    /// </summary>
    internal sealed class GridStateRepository
    {
        /// <summary>
        /// Holds all <see cref="GridStateList"/> objects.
        /// </summary>
        private readonly List<GridStateList> StateLists;

        /// <summary>
        /// Returns the default 'Layout Name'.
        /// </summary>
        private static string DefaultStateLayout => $@"({"Default"})";

        /// <summary>
        /// Gets the singleton instance of the class.
        /// </summary>
        public static GridStateRepository Instance { get; } = new();

        /// <summary>
        /// Gets the path to the older grid state file on disk.
        /// </summary>
        private static string LegacyStateFile => Path.Combine(ActiveDocumentContext.ExtensionFolderPath, "etc", "Schedules-alleBex.Connectors.GridState.txt");

        /// <summary>
        /// Gets the path to the user's grid state file on disk.
        /// </summary>
        internal static string UserStateFile => Path.Combine(Haven.Invoke(), @"etc\Schedules-alleBex.Connectors.GridState.xml");

        /// <summary>
        /// Builds the key that identifies a grid from its name and the names of its enclosing controls.
        /// </summary>
        /// <param name="gridView">The grid view the key is built for.</param>
        /// <param name="fallbackControl">The control to use when the grid view has no parent grid control.</param>
        internal static string BuildStateKey(GridView gridView, Control fallbackControl)
        {
            // Detail views are keyed by their parent's GridControl, and top-level views by the
            // supplied control.
            Control context = gridView.ParentView?.GridControl ?? fallbackControl;

            if (context is null)
                throw new InvalidOperationException("Unable to resolve parent type name or configuration path.");

            // Unnamed ancestors are skipped. Aggregate has no seed, so it throws
            // InvalidOperationException when no ancestor has a name.
            string controlPath = Enumerable.Reverse(ControlExtensions.GetAncestors(context))
                .Select(control => control.Name)
                .Where(name => !string.IsNullOrEmpty(name))
                .Aggregate((first, second) => string.Concat(first, ResourceStrings.Get(1844), second));

            // For example, view "gridView1" with path "A<sep>B" gives "gridView1<sep>A<sep>B",
            // where <sep> is the resource separator.
            return string.Concat(gridView.Name, ResourceStrings.Get(1844), controlPath);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridStateRepository"/> class.
        /// </summary>
        internal GridStateRepository()
        {
            // The list must exist before LoadStates fills it. Because Instance is a static
            // initializer, the files are read on first access.
            StateLists = [];
            LoadStates();
        }

        /// <summary>
        /// Gets the active state of the named grid, creating a default one if none is active, and stores the grid's current layout in it.
        /// </summary>
        /// <param name="gridView">The grid view whose layout is stored.</param>
        /// <param name="gridName">The key of the grid's state list.</param>
        /// <returns>The active grid state.</returns>
        internal static GridState GetOrCreateState(GridView gridView, string gridName)
        {
            GridStateList stateList = Instance.GetOrCreateStateList(gridName);
            GridState[] layouts = stateList.States;
            // If several layouts are marked active, the first one wins.
            GridState state = layouts.FirstOrDefault(l => l.IsCurrent);

            if (state is null)
            {
                GridState gridState = new GridState();
                gridState.Name = DefaultStateLayout;
                gridState.IsCurrent = true;
                state = gridState;

                // Union keeps the array free of duplicates while appending the new default layout.
                stateList.States = stateList.States.Union(new[] { state }).ToArray();
                stateList.DefaultStateId = state.Id;
            }

            // The state is overwritten with the grid's current layout on every call, not only when
            // it is created.
            state.SaveLayout(gridView);
            return state;
        }

        /// <summary>
        /// Gets the state list for a specific grid control identifier, creating a new one if it doesn't exist
        /// </summary>
        /// <param name="gridKey">Unique identifier for the grid control</param>
        /// <returns>The state list for the specified grid control</returns>
        public GridStateList GetOrCreateStateList(string gridKey)
        {
            // Keys must match exactly; otherwise a new, empty list is added under that key.
            GridStateList stateList = StateLists.FirstOrDefault(list => list.GridPath == gridKey);

            if (stateList is not null)
                return stateList;

            GridStateList gridStateList = new GridStateList();
            gridStateList.GridPath = gridKey;

            GridStateList newList = gridStateList;
            StateLists.Add(newList);

            return newList;
        }

        /// <summary>
        /// Loads grid layout states from disk, retrying on failure.
        /// </summary>
        public void LoadStates()
        {
            // Clearing first keeps a reload from duplicating lists that are already in memory.
            StateLists.Clear();

            RetryHelper.TryWithRetry(ReadStateFiles, null, null, 3, 100);
        }

        /// <summary>
        /// Persists the grid layout states to disk, retrying on failure.
        /// </summary>
        public void SaveStates()
        {
            RetryHelper.TryWithRetry(WriteStateFiles, null, null, 3, 100);
        }

        /// <summary>
        /// Reads the user's state file, falling back to the older state file.
        /// </summary>
        private void ReadStateFiles()
        {
            List<GridStateList> stateLists = StateLists;

            // The user file wins, and the legacy file is read only when the user file yields null.
            GridStateList[] stateListArray = UserStateFile.Deserialize<GridStateList[]>(true, true);

            if (stateListArray is null)
            {
                stateListArray = LegacyStateFile.Deserialize<GridStateList[]>(true, true);
            }

            stateLists.AddRange(stateListArray);
        }

        /// <summary>
        /// Writes all state lists to the user's state file.
        /// </summary>
        private void WriteStateFiles()
        {
            // Only the user file is ever written, so after the first save the legacy file is no
            // longer consulted.
            StateLists.Serialize(UserStateFile);
        }
    }
}
