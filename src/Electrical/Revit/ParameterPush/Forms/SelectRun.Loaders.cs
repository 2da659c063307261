using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI.Forms;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Electrical.Revit.ParameterPush.Forms {
    sealed partial class SelectRun {
        /// <summary>
        /// True when the run is carried by elements of the model already, so assigning it again
        /// may overwrite them.
        /// </summary>
        internal bool IsOverwriteMode(ParameterPushRunData run) {
            LoadRun(run);
            return run.Elements.Length > 0;
        }

        private bool IsRunSelected() => SelectedRun != null;

        /// <summary>
        /// Collects the ids of the runs that an element of the model carries; the list leaves
        /// these out while "show only unassigned" is checked.
        /// </summary>
        private void LoadAssignedRuns(ProgressTrackerDialog progress) {
            Document document = ActiveDocumentContext.ActiveDocument;
            HashSet<string> carriedIds = new HashSet<string>(
                ParameterPushExtensions.CollectElements(document, null, Traversal, true, true, null).Select(element => ParameterPushRunData.Read(element).Id));
            AssignedRunIds = new HashSet<string>(RunData.Select(run => run.Id).Where(carriedIds.Contains));
        }

        /// <summary>
        /// Takes the feeder and size of the first selected element that carries a run, and keeps
        /// the runs of that feeder and size as the ones the selection may run parallel with.
        /// </summary>
        private void UpdateConduitRunGridLookUpDataSource() {
            Document document = ActiveDocumentContext.ActiveDocument;
            ParameterPushRunData selected = ActiveDocumentContext.ActiveUIDocument.Selection.GetElementIds()
                .Select(document.GetElement)
                .Where(element => element != null)
                .Select(ParameterPushRunData.Read)
                .FirstOrDefault(run => !string.IsNullOrEmpty(run.Id));
            SelectedInfo = selected == null ? (0, 0.0d) : (selected.FeederId, selected.Size);
            ParallelRunIds = new HashSet<string>(RunData.Where(run => IsSameFeeder(run) && IsSameSize(run)).Select(run => run.Id));
        }
    }
}
