/*
 * Dialog for picking one parameter-push run from those gathered from the active Revit document's
 * ParameterPushData elements, shown in a searchable DevExpress grid lookup. The constructor
 * gathers and sorts the runs once, builds the popup columns and wires the two filter check boxes.
 * It then calls RefreshConduitRuns, which rebuilds the lookup's data source from RunData by
 * applying the unassigned filter and then the selection filter. Picking a run loads its elements
 * through LoadRun, at most once per run Id. OK is gated by a validator rule, and the chosen run is
 * read back through SelectedRun.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Autodesk.Revit.DB;
using alleBex.Core.Helpers;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.UI.Forms.DataCollector;
using alleBex.Core.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace alleBex.Electrical.Revit.ParameterPush.Forms {
    internal sealed partial class SelectRun : ValidatableForm {
        /// <summary>
        /// Gets the selected run.
        /// </summary>
        /// <value>The conduit.</value>
        internal ParameterPushRunData SelectedRun => (ConduitRunGridLookUpEdit.EditValue as ParameterPushRunData);

        #region Properties

        /// <summary>
        /// Null until the unassigned filter is first turned on; null means not yet loaded, and the
        /// check-box handler uses that to decide whether to load.
        /// </summary>
        private HashSet<string> AssignedRunIds { get; set; }
        /// <summary>
        /// RefreshConduitRuns reads this whenever the selection filter box is checked, so it must
        /// be set by then.
        /// </summary>
        private HashSet<string> ParallelRunIds { get; set; }
        /// <summary>
        /// Defaults to (0, 0.0), so until it is set IsSameFeeder matches runs whose FeederId is 0
        /// and IsSameSize matches size 0.
        /// </summary>
        private (int feederId, double size) SelectedInfo { get; set; } = (0, 0.0d);

        /// <summary>
        /// Every gathered run, sorted by Id; the filters never change it, they only pick from it.
        /// </summary>
        ParameterPushRunData[] RunData { get; }
        GridColumn ConduitSizeColumn { get; }
        /// <summary>
        /// Ids of runs whose elements LoadRun has already loaded.
        /// </summary>
        HashSet<string> LoadedRuns { get; }
        ParameterOptions Traversal { get; }

        #endregion

        internal SelectRun() {
            InitializeComponent();

            ParameterPushRunData[] runs = ParameterOptions.GatherRuns(ActiveDocumentContext.ActiveDocument.GetElements<ParameterPushData>());
            RunData = runs.OrderBy(x => x.Id).ToArray();
            // One set of traversal options, reused by every LoadRun call.
            Traversal = new ParameterOptions(ActiveDocumentContext.ActiveDocument, false, ElementFilterCache.ElementFilter);

            ParameterPushRunData runObject = new ParameterPushRunData();
            ConduitRunGridLookUpEdit.Properties.DisplayMember = runObject.Id;
            ConduitRunGridLookUpEdit.Properties.ValueMember = runObject.Id;
            ConduitRunGridLookUpEdit.Properties.PopupView.OptionsFind.AlwaysVisible = true;

            // Hidden fields are added with AddField and still get the caption; every call below
            // passes true, so all these columns are visible.
            void AddColumn<TValue>(bool visible, Expression<Func<ParameterPushRunData, TValue>> expression, string caption) {
                GridColumnCollection gridColumns = ConduitRunGridLookUpEdit.Properties.PopupView.Columns;
                string fieldName = runObject.GetPropertyName(expression);
                (visible ? gridColumns.AddVisible(fieldName, caption) : gridColumns.AddField(fieldName)).Caption = caption;
            }

            AddColumn(true, conduit => conduit.Id, ConnectorFilters.GetParameterLabel(BuiltInParameter.ALL_MODEL_MARK));
            AddColumn(true, conduit => conduit.Start, Lex.Get(LexKey.StartDate));
            AddColumn(true, conduit => conduit.Finish, Lex.Get(LexKey.FinishDate));
            AddColumn(true, conduit => conduit.System, Lex.Get(LexKey.SystemName));
            AddColumn(true, conduit => conduit.Circuit, Lex.Get(LexKey.CircuitNumber));
            AddColumn(true, conduit => conduit.Notes, Lex.Get(LexKey.CircuitDescription));
            AddColumn(true, conduit => conduit.FeederId, Lex.Get(LexKey.ConduitRunID));
            AddColumn(true, conduit => conduit.MaterialName, Lex.Get(LexKey.Material));
            AddColumn(true, conduit => conduit.Insulation, Lex.Get(LexKey.Insulation));
            AddColumn(true, conduit => conduit.DistributionSystemName, Lex.Get(LexKey.DistributionSystem));
            AddColumn(true, conduit => conduit.Amperage, Lex.Get(LexKey.CircuitAmperage));
            AddColumn(true, conduit => conduit.WireDescription, Lex.Get(LexKey.CircuitWireType));

            // Size cells are formatted at draw time by FormatSizeCell, so the underlying cell
            // value stays numeric.
            ConduitRunGridLookUpEdit.Properties.View.CustomDrawCell += FormatSizeCell;

            // Pairs and size columns are added after the list above, so they come last, and both
            // are left-aligned below.
            GridColumn PairsColumn = ConduitRunGridLookUpEdit.Properties.PopupView.Columns.AddVisible(runObject.GetPropertyName(conduit => conduit.ParallelQuantity), Lex.Get(LexKey.Pairs));
            ConduitSizeColumn = ConduitRunGridLookUpEdit.Properties.PopupView.Columns.AddVisible(runObject.GetPropertyName(conduit => conduit.Size), Lex.Get(LexKey.PipeSize));

            var gridLookUpInitObject = ConduitRunGridLookUpEdit.Properties.View.InitRevitGridLookUp<ParameterPushRunData>(
                initObject: null,
                useDataSource: true,
                dataSource: ConduitRunGridLookUpEdit,
                addDropDownButton: true,
                addUserButton: true);

            GridColumn[] columns = { PairsColumn, ConduitSizeColumn };

            columns.ForEach(
                (column) => {
                    column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                    column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
                });

            // Subscribe event handlers
            ShowOnlyUnassignedCheckEdit.CheckedChanged += (sender, args) => {
                // Assigned ids are loaded only the first time the box is checked; later toggles
                // reuse the set.
                if (AssignedRunIds == null) {
                    if (ShowOnlyUnassignedCheckEdit.Checked) {
                        // With no runs, an empty set is enough and the progress dialog is skipped.
                        if (Sequences.None(RunData)) {
                            AssignedRunIds = new HashSet<string>();
                        } else {
                            var progressDialog = new ProgressTrackerDialog().Description(SelectRunResource.LoadingRunDataForSelectedCircuits).Title(SelectRunResource.LoadingRunData).Start(LoadAssignedRuns);
                        }
                    }
                }
                if (AssignedRunIds != null) {
                    RefreshConduitRuns();
                } else {
                    // If loading left the set null, the box is unchecked again, so
                    // RefreshConduitRuns never calls Contains on a null set.
                    ShowOnlyUnassignedCheckEdit.Checked = false;
                }
            };
            FilterBySelectionCheckEdit.CheckedChanged += delegate {
                UpdateConduitRunGridLookUpDataSource();
                RefreshConduitRuns();
            };

            // Runs before EditValueChanged is wired, so this first filtering cannot trigger
            // LoadRun; the box starts checked only when elements are selected in Revit.
            FilterBySelectionCheckEdit.Checked = ActiveDocumentContext.ActiveUIDocument.Selection.GetElementIds().Any();

            ConduitRunGridLookUpEdit.EditValueChanged += delegate {
                ErrorTextLabel.Text = "";
                if (SelectedRun != null) {
                    LoadRun(SelectedRun);
                }
            };

            ErrorTextLabel.Text = "";

            // Must exist before the refresh below, since any EditValue change from here on reaches
            // LoadRun.
            LoadedRuns = new HashSet<string>();

            RefreshConduitRuns();

            // OK is blocked until IsRunSelected passes; the message is built from the group
            // control's caption.
            Validator.AddRule(IsRunSelected, string.Format(SelectRunResource.RequiredFieldFormat, RunIdGroupControl.Text));
        }

        #region Methods

        private void LoadRun(ParameterPushRunData run) {
            // HashSet.Add returns false for a known Id, so reselecting a run does not load its
            // elements again.
            if (LoadedRuns.Add(run.Id)) {
                run.LoadElements(ActiveDocumentContext.ActiveDocument, Traversal, true, false);
            }
        }

        private bool IsSameFeeder(ParameterPushRunData conduitRun) {
            int feederId = conduitRun.FeederId;
            (int feederId, double size) info = SelectedInfo;
            return feederId == info.feederId;
        }

        private bool IsSameSize(ParameterPushRunData conduitRun) {
            double size = conduitRun.Size;
            double item2 = SelectedInfo.size;
            double? m = default;
            // Uses AlmostEqual with a null third argument rather than ==, against the size held in
            // SelectedInfo.
            return size.AlmostEqual(item2, m);
        }

        #endregion

        #region UI

        private void RefreshConduitRuns() {
            // Example: runs A, B, C with B assigned and the unassigned box checked give A, C; if
            // the selection filter is also on and ParallelRunIds holds only C, the result is C.
            ParameterPushRunData[] runs = RunData.Where(run => {
                if (ShowOnlyUnassignedCheckEdit.Checked) {
                    return !AssignedRunIds.Contains(run.Id);
                }
                return true;
            }).Where(run => {
                if (FilterBySelectionCheckEdit.Checked) {
                    return ParallelRunIds.Contains(run.Id);
                }

                return true;
            }).ToArray();
            ConduitRunGridLookUpEdit.Properties.DataSource = runs;
            ParameterPushRunData item = ConduitRunGridLookUpEdit.EditValue as ParameterPushRunData;
            if (item != null) {
                // If the current pick was filtered out (B in the example above), the edit value is
                // reset to ObjectHolder.ObjectValue so the editor does not keep a run the list no
                // longer shows.
                if (Sequences.None(runs, r => r.Id == item.Id)) {
                    ConduitRunGridLookUpEdit.EditValue = ObjectHolder.ObjectValue;
                }
            }
        }

        void FormatSizeCell(object sender, RowCellCustomDrawEventArgs args) {
            // Only the pipe size column is reformatted; other columns keep their default text.
            if (args.Column.Equals(ConduitSizeColumn)) {
                object value = args.CellValue;
                // Decimal values are cast to double so both numeric types go through the same
                // CompareSizeValue call; any other value type keeps the default text.
                if (value is decimal decimalValue) {
                    args.DisplayText = ConnectorFilters.CompareSizeValue((double)decimalValue, ActiveDocumentContext.ActiveDocument, SpecTypeId.PipeSize, true);
                } else if (value is double doubleValue) {
                    args.DisplayText = ConnectorFilters.CompareSizeValue(doubleValue, ActiveDocumentContext.ActiveDocument, SpecTypeId.PipeSize, true);
                }
            }
        }

        #endregion

    }
}
