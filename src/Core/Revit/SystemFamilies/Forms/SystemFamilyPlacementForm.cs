/*
 * Shows one tab per system family kind, each holding a placement grid of element types whose rows
 * come from a JSON system type configuration file read when the form loads. Both lookups are built
 * from the tabs returned by SystemFamilyPlacementCommand and keyed by tab caption, so every
 * handler first resolves the selected tab's caption to its data or grid. Unbound grid columns
 * tagged with an ElementId read and write parameter values on the row objects. The Load Types
 * button runs a document transaction that refreshes the checked rows of the current tab.
 * Double-clicking a data row closes the form with OK, and the focused row's element type becomes
 * SelectedType.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Families;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Views;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using alleBex.Core.Properties;

namespace alleBex.Core.Revit.SystemFamilies.Forms {
    sealed partial class SystemFamilyPlacementForm :
        ValidatableForm {
        /// <summary>
        /// Grid of the current tab; set on load and on each tab change, and read when the form
        /// closes.
        /// </summary>
        FamilyPlacementControl SelectedTabPlacementControl { get; set; }
        Dictionary<String, PlaceSystemFamilyTypeDataBase> DataLookup { get; }
        Dictionary<string, FamilyPlacementControl> ControlLookup { get; }

        /// <summary>
        /// Set only on an OK close: the focused row's element type, or DBNull.Value when no row is
        /// focused; otherwise it stays null.
        /// </summary>
        internal object SelectedType { get; private set; }

        public SystemFamilyPlacementForm() {
            InitializeComponent();
            // Each tab is paired with its placement data; both lookups are keyed by the tab's
            // caption.
            var placements = SystemFamilyPlacementCommand.GetSystemFamilyTypePlacements(this);
            // ToDictionary throws if two tabs share a caption, so captions must be unique.
            DataLookup = placements.ToDictionary(placement => placement.Item1.Text, placement => placement.Item2);
            // First() throws for a tab that holds no FamilyPlacementControl.
            ControlLookup = placements.ToDictionary(placement => placement.Item1.Text, placement => placement.Item1.Controls.OfType<FamilyPlacementControl>().First());
            foreach (var control in ControlLookup.Values) {
                control.TypeGridView.DoubleClick += OnTypeGridControlDoubleClick;
                control.TypeGridView.ShowingEditor += OnTypeViewBeforeGridShow;
                control.TypeGridView.CustomUnboundColumnData += OnTypeViewCustomColumnDataEvent;
            }
            TabControl.SelectedPageChanged += OnSelectedTabPageChanged;
            LoadTypesButton.Click += OnLoadTypesButtonClick;
            // Rows are filled on Load, so the grids are empty until the form is first shown.
            Load += LoadConfigurationSettingsAction;
            FormClosed += OnFormClosed;
        }

        /// <summary>
        /// Fills each tab's rows with the type entries of the system type configuration file.
        /// </summary>
        void LoadConfigurationSettings(LoadConfigurationSettingsArgs args) {
            // Chooses between the configured path and SystemFamilyConfiguration.json in the
            // reference library directory.
            var referenceDataPath = TextUtilities.ValueOrDefault(
                SystemFamilySettings.Default.ReferenceDataPath,
                Path.Combine(ReferenceLibrary.DirectoryPath, "SystemFamilyConfiguration.json"));
            // Load passes Required as false; a file that fails the check stops loading with an
            // exception.
            if (!ConfigurationFile.IsValid(referenceDataPath, args.Required)) {
                throw new ConfigurationReferenceFileIsBadException();
            }
            // With no file on disk an empty configuration is used, so each tab gets whatever
            // entries its data yields from a blank configuration.
            var configuration = File.Exists(referenceDataPath)
                ? JsonConvert.DeserializeObject<SystemTypeConfiguration>(File.ReadAllText(referenceDataPath))
                : new SystemTypeConfiguration();
            foreach (var pair in DataLookup) {
                // The rows are replaced inside the existing Data collection, which HasCheckedTypes
                // and RefreshCheckedTypes read through DataLookup.
                Sequences.ReplaceWith(pair.Value.Data, pair.Value.GetTypeEntries(configuration).Select(entry => new ElementTypeViewData(entry)));
                ControlLookup[pair.Key].TypeGridControl.DataSource = pair.Value.Data;
            }
            // No page change has happened yet, so the initially selected tab's control is set here
            // directly.
            OnSelectedTabPageChanged();
        }

        /// <summary>
        /// Loads the checked types of the selected tab, once the form passes its checks.
        /// </summary>
        void LoadTypes() {
            // The && short-circuits, so FormValidator, which holds the HasCheckedTypes rule, is
            // consulted only after Validator.Check() passes.
            if (Validator.Check() && FormValidator.IsValid) {
                RunValidatedTransaction();
            }
        }

        void OnTypeGridControlDoubleClick(object sender, EventArgs e) {
            var view = (GridView)sender;
            // The DoubleClick arguments are cast to MouseEventArgs to get the click position.
            var info = view.CalcHitInfo(((MouseEventArgs)e).Location);
            // InRow is also true on a group row, so the group-row check limits both cases.
            if ((info.InRow || info.InRowCell) && !info.InGroupRow) {
                // Setting DialogResult closes the dialog; OnFormClosed then reads the focused row.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Blocks the editor on a parameter column when the focused row reports that parameter as
        /// not editable; columns without an ElementId tag always open.
        /// </summary>
        static void OnTypeViewBeforeGridShow(object sender, CancelEventArgs e) {
            var gridView = sender as GridView;
            var parameterId = gridView?.FocusedColumn.Tag as ElementId;
            if (parameterId != null) {
                var typeViewData = gridView.GetFocusedRow() as ElementTypeViewData;
                if (typeViewData != null) {
                    if (!typeViewData.IsParameterEditable(parameterId)) {
                        e.Cancel = true;
                    }
                }
            }
        }

        void OnTypeViewCustomColumnDataEvent(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
            // Only columns tagged with an ElementId are parameter columns; all others are left to
            // the grid.
            if (e.Column.Tag == null) {
                return;
            }

            var typeViewData = (ElementTypeViewData)e.Row;
            var parameterId = (ElementId)e.Column.Tag;
            if (e.IsGetData) {
                // For listed columns, loaded types show the parameter's formatted value string, or
                // "" when the parameter is absent; other rows fall through to the raw value.
                if (DataLookup[TabControl.SelectedTabPage.Text].ColumnsToUseValueStringOn.Contains(e.Column)) {
                    if (typeViewData is LoadedTypeViewData loaded) {
                        e.Value = ConnectorFilters.GetParameter((Element)loaded.ElementType, parameterId)?.AsValueString() ?? "";
                        return;
                    }
                }
                e.Value = typeViewData.GetParameterValue(parameterId);
                // Integer parameters become booleans for Boolean columns, e.g. 1 gives true and 0
                // gives false.
                if (e.Column.UnboundType == UnboundColumnType.Boolean) {
                    if (e.Value is int intValue) {
                        e.Value = intValue != 0;
                    }
                }
            } else if (e.IsSetData) {
                // The result of TrySetParameterValue is not used, so a rejected value produces no
                // message here.
                typeViewData.TrySetParameterValue(parameterId, e.Value);
            }
        }

        protected override void RunValidatedTransaction() {
            // The transaction name is the resource name followed by the tab's TypeLabel, and
            // RefreshCheckedTypes runs inside it.
            var commitStatus = ConnectorFilters.PerformTransaction(ActiveDocumentContext.Document, string.Concat(Resources.LoadTypesTransactionName, DataLookup[TabControl.SelectedTabPage.Text].TypeLabel), new Action(RefreshCheckedTypes));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        
        //Required by the Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Classic Windows Form Designer
        //It can be modified using the Classic Windows Form Designer.  
        //Do not modify it using the code editor.
        internal DevExpress.XtraTab.XtraTabControl TabControl;
        internal FamilyPlacementControl ConduitPlacementControl;
        internal FamilyPlacementControl CableTrayPlacementControl;
        internal FamilyPlacementControl BuswayPlacementControl;
        internal FamilyPlacementControl MCCablePlacementControl;
        internal DevExpress.XtraTab.XtraTabPage ConduitTabPage;
        internal DevExpress.XtraTab.XtraTabPage CableTrayTabPage;
        internal DevExpress.XtraTab.XtraTabPage BuswayTabPage;
        internal DevExpress.XtraTab.XtraTabPage MCCableTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexTabPage;
        internal DevExpress.XtraTab.XtraTabPage PathwayTabPage;
        internal DevExpress.XtraTab.XtraTabPage DuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexDuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage PipesTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexPipesTabPage;
        internal FamilyPlacementControl DuctPlacementControl;
        internal FamilyPlacementControl FlexDuctPlacementControl;
        internal FamilyPlacementControl PipesPlacementControl;
        internal FamilyPlacementControl FlexPipesPlacementControl;
        internal ConfigurationFormAction ConfigurationForm;
        internal DevExpress.XtraEditors.SimpleButton LoadTypesButton;
        internal DevExpress.XtraEditors.GroupControl PlacementGroupControl;
        internal FamilyPlacementControl PathwayPlacementControl;
        internal FamilyPlacementControl FlexPlacementControl;
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFamilyPlacementForm));
            this.ConfigurationForm = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.ConduitTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ConduitPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.CableTrayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.CableTrayPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.BuswayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BuswayPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.MCCableTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.MCCablePlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.FlexTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.PathwayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PathwayPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.DuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.DuctPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.FlexDuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexDuctPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.PipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PipesPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.FlexPipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexPipesPlacementControl = new alleBex.Core.Revit.SystemFamilies.Forms.FamilyPlacementControl();
            this.LoadTypesButton = new DevExpress.XtraEditors.SimpleButton();
            this.PlacementGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ConduitTabPage.SuspendLayout();
            this.CableTrayTabPage.SuspendLayout();
            this.BuswayTabPage.SuspendLayout();
            this.MCCableTabPage.SuspendLayout();
            this.FlexTabPage.SuspendLayout();
            this.PathwayTabPage.SuspendLayout();
            this.DuctTabPage.SuspendLayout();
            this.FlexDuctTabPage.SuspendLayout();
            this.PipesTabPage.SuspendLayout();
            this.FlexPipesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementGroupControl)).BeginInit();
            this.PlacementGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this.ConfigurationForm, "ConfigurationForm");
            this.ConfigurationForm.AutoApplyChangesNoPrompt = false;
            this.ConfigurationForm.AutoApplyChangesWithPrompt = false;
            this.ConfigurationForm.Name = "ConfigurationForm";
            this.ConfigurationForm.AutoCommitApplyChangesButton = false;
            this.ConfigurationForm.AutoCommitApplyChangesCheckBox = false;
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.ConduitTabPage;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.ConduitTabPage,
            this.CableTrayTabPage,
            this.BuswayTabPage,
            this.MCCableTabPage,
            this.FlexTabPage,
            this.PathwayTabPage,
            this.DuctTabPage,
            this.FlexDuctTabPage,
            this.PipesTabPage,
            this.FlexPipesTabPage});
            // 
            // ConduitTabPage
            // 
            this.ConduitTabPage.Controls.Add(this.ConduitPlacementControl);
            this.ConduitTabPage.Name = "ConduitTabPage";
            resources.ApplyResources(this.ConduitTabPage, "ConduitTabPage");
            // 
            // ConduitPlacementControl
            // 
            resources.ApplyResources(this.ConduitPlacementControl, "ConduitPlacementControl");
            this.ConduitPlacementControl.Name = "ConduitPlacementControl";
            // 
            // CableTrayTabPage
            // 
            this.CableTrayTabPage.Controls.Add(this.CableTrayPlacementControl);
            this.CableTrayTabPage.Name = "CableTrayTabPage";
            resources.ApplyResources(this.CableTrayTabPage, "CableTrayTabPage");
            // 
            // CableTrayPlacementControl
            // 
            resources.ApplyResources(this.CableTrayPlacementControl, "CableTrayPlacementControl");
            this.CableTrayPlacementControl.Name = "CableTrayPlacementControl";
            // 
            // BuswayTabPage
            // 
            this.BuswayTabPage.Controls.Add(this.BuswayPlacementControl);
            this.BuswayTabPage.Name = "BuswayTabPage";
            resources.ApplyResources(this.BuswayTabPage, "BuswayTabPage");
            // 
            // BuswayPlacementControl
            // 
            resources.ApplyResources(this.BuswayPlacementControl, "BuswayPlacementControl");
            this.BuswayPlacementControl.Name = "BuswayPlacementControl";
            // 
            // MCCableTabPage
            // 
            this.MCCableTabPage.Controls.Add(this.MCCablePlacementControl);
            this.MCCableTabPage.Name = "MCCableTabPage";
            resources.ApplyResources(this.MCCableTabPage, "MCCableTabPage");
            // 
            // MCCablePlacementControl
            // 
            resources.ApplyResources(this.MCCablePlacementControl, "MCCablePlacementControl");
            this.MCCablePlacementControl.Name = "MCCablePlacementControl";
            // 
            // FlexTabPage
            // 
            this.FlexTabPage.Controls.Add(this.FlexPlacementControl);
            this.FlexTabPage.Name = "FlexTabPage";
            resources.ApplyResources(this.FlexTabPage, "FlexTabPage");
            // 
            // FlexPlacementControl
            // 
            resources.ApplyResources(this.FlexPlacementControl, "FlexPlacementControl");
            this.FlexPlacementControl.Name = "FlexPlacementControl";
            // 
            // PathwayTabPage
            // 
            this.PathwayTabPage.Controls.Add(this.PathwayPlacementControl);
            this.PathwayTabPage.Name = "PathwayTabPage";
            resources.ApplyResources(this.PathwayTabPage, "PathwayTabPage");
            // 
            // PathwayPlacementControl
            // 
            resources.ApplyResources(this.PathwayPlacementControl, "PathwayPlacementControl");
            this.PathwayPlacementControl.Name = "PathwayPlacementControl";
            // 
            // DuctTabPage
            // 
            this.DuctTabPage.Controls.Add(this.DuctPlacementControl);
            this.DuctTabPage.Name = "DuctTabPage";
            resources.ApplyResources(this.DuctTabPage, "DuctTabPage");
            // 
            // DuctPlacementControl
            // 
            resources.ApplyResources(this.DuctPlacementControl, "DuctPlacementControl");
            this.DuctPlacementControl.Name = "DuctPlacementControl";
            // 
            // FlexDuctTabPage
            // 
            this.FlexDuctTabPage.Controls.Add(this.FlexDuctPlacementControl);
            this.FlexDuctTabPage.Name = "FlexDuctTabPage";
            resources.ApplyResources(this.FlexDuctTabPage, "FlexDuctTabPage");
            // 
            // FlexDuctPlacementControl
            // 
            resources.ApplyResources(this.FlexDuctPlacementControl, "FlexDuctPlacementControl");
            this.FlexDuctPlacementControl.Name = "FlexDuctPlacementControl";
            // 
            // PipesTabPage
            // 
            this.PipesTabPage.Controls.Add(this.PipesPlacementControl);
            this.PipesTabPage.Name = "PipesTabPage";
            resources.ApplyResources(this.PipesTabPage, "PipesTabPage");
            // 
            // PipesPlacementControl
            // 
            resources.ApplyResources(this.PipesPlacementControl, "PipesPlacementControl");
            this.PipesPlacementControl.Name = "PipesPlacementControl";
            // 
            // FlexPipesTabPage
            // 
            this.FlexPipesTabPage.Controls.Add(this.FlexPipesPlacementControl);
            this.FlexPipesTabPage.Name = "FlexPipesTabPage";
            resources.ApplyResources(this.FlexPipesTabPage, "FlexPipesTabPage");
            // 
            // FlexPipesPlacementControl
            // 
            resources.ApplyResources(this.FlexPipesPlacementControl, "FlexPipesPlacementControl");
            this.FlexPipesPlacementControl.Name = "FlexPipesPlacementControl";
            // 
            // LoadTypesButton
            // 
            resources.ApplyResources(this.LoadTypesButton, "LoadTypesButton");
            this.LoadTypesButton.Name = "LoadTypesButton";
            // 
            // PlacementGroupControl
            // 
            resources.ApplyResources(this.PlacementGroupControl, "PlacementGroupControl");
            this.PlacementGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PlacementGroupControl.Controls.Add(this.LoadTypesButton);
            this.PlacementGroupControl.Controls.Add(this.TabControl);
            this.PlacementGroupControl.Name = "PlacementGroupControl";
            // 
            // SystemFamilyPlacementForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PlacementGroupControl);
            this.Controls.Add(this.ConfigurationForm);
            this.Name = "SystemFamilyPlacementForm";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ConduitTabPage.ResumeLayout(false);
            this.CableTrayTabPage.ResumeLayout(false);
            this.BuswayTabPage.ResumeLayout(false);
            this.MCCableTabPage.ResumeLayout(false);
            this.FlexTabPage.ResumeLayout(false);
            this.PathwayTabPage.ResumeLayout(false);
            this.DuctTabPage.ResumeLayout(false);
            this.FlexDuctTabPage.ResumeLayout(false);
            this.PipesTabPage.ResumeLayout(false);
            this.FlexPipesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PlacementGroupControl)).EndInit();
            this.PlacementGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        void OnSelectedTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            OnSelectedTabPageChanged();
        }

        void OnSelectedTabPageChanged() {
            // Resolves by caption, so renaming a tab after construction makes this lookup throw.
            SelectedTabPlacementControl = ControlLookup[TabControl.SelectedTabPage.Text];
        }

        void OnLoadTypesButtonClick(object sender, EventArgs e) {
            LoadTypes();
        }

        void LoadConfigurationSettingsAction(Object sender, EventArgs e) {
            LoadConfigurationSettings( new LoadConfigurationSettingsArgs(this, false));
            // Each Load adds the rule; the form stays invalid while no row on the current tab is
            // checked.
            FormValidator.Rules.Add(new Func<bool>(HasCheckedTypes));
        }

        bool HasCheckedTypes() {
            return DataLookup[TabControl.SelectedTabPage.Text].Data.Any(typeViewData => typeViewData.IsChecked);
        }

        void OnFormClosed(object sender, FormClosedEventArgs e) {
            if (DialogResult == DialogResult.OK) {
                // A null focused row is turned into DBNull.Value below.
                var typeViewData = ControlBindings.GetFocusedRow<ElementTypeViewData>(SelectedTabPlacementControl.TypeGridView);
                SelectedType = typeViewData == null ? (object)DBNull.Value : typeViewData.ElementType;
            }
        }

        /// <summary>
        /// Built-in parameters return their label; other ids return the name of the matching
        /// element in the active document, or null when no element is found.
        /// </summary>
        internal static string GetParameterName(ElementId id) {
            if (!ConnectorFilters.GetBuiltInParameter(id, out var p)) {
                return ActiveDocumentContext.Document.GetElement(id)?.Name;
            }
            return ConnectorFilters.GetLabel(p);
        }

        void RefreshCheckedTypes() {
            // The filter runs only when ForEach enumerates it, inside the transaction.
            var checkedTypes = DataLookup[TabControl.SelectedTabPage.Text].Data.Where(typeViewData => typeViewData.IsChecked);
            SequenceHelpers.ForEach(checkedTypes, typeViewData => typeViewData.Refresh());
        }
    }
}
