/*
 * Shows a dialog that lists conduit runs in a read-only grid where rows are picked with check
 * boxes, plus an option to extend the pathway to equipment. The caller passes the runs and a
 * refresh delegate. The constructor builds the controls and adds configured parameter names to
 * each column's tool tip. The Load handler then binds the runs to the grid and adds an auto-filter
 * row and per-column summaries. After the dialog closes, the caller reads SelectedRuns and
 * ExtendToEquipment, and validation is required only when at least one run was supplied.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.DataStructures;
using alleBex.Core.Extensions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.UI;
using alleBex.Electrical.Revit.ParameterPush;
using alleBex.Electrical.Revit.ParameterPush.Forms;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Electrical.Revit.PathwayRouting.Forms
{
	/// <summary>
	///   The place conduit runs form.
	/// </summary>
	/// <seealso cref="Core.Revit.ValidatableForm" />
	internal sealed partial class PlaceRunsForm : ValidatableForm
	{
		/// <summary>
		/// Checked for null and disposed in Dispose; InitializeComponent does not assign it.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Created disabled and hidden while disabled, with no caption and no tab stop.
		/// </summary>
		private ConfigurationFormAction ConfigurationFormAction;
		private GroupControl RoutingOptionsGroupControl;
		private CheckEdit ExtendToEquipmentCheckEdit;
		private GridControl ConduitRunsGridControl;
		/// <summary>
		/// Main view of the grid; rows cannot be deleted, and multi-select uses a check-box column,
		/// so SelectedRuns returns the checked rows.
		/// </summary>
		private GridView RunsGridView;
		private GridColumn RunIdGridColumn;
		private GridColumn SystemGridColumn;
		private GridColumn StartGridColumn;
		private GridColumn FinishGridColumn;
		private GridColumn ParallelQuantityGridColumn;
		private GridColumn SizeGridColumn;
		private GridColumn TypeGridColumn;

		/// <summary>
		///   Gets or sets the runs.
		/// </summary>
		/// <value>The runs.</value>
		private ParameterPushRunData[] Runs { get; set; }

		/// <summary>
		///   Gets the refresh runs.
		/// </summary>
		/// <value>The refresh runs.</value>
		private Func<ParameterPushRunData[]> RefreshRuns { get; }

		/// <summary>
		///   Gets the runs selected in the grid.
		/// </summary>
		/// <value>The runs selected in the grid.</value>
		internal ParameterPushRunData[] SelectedRuns => ControlBindings.GetDataRows<ParameterPushRunData>(RunsGridView).ToArray();

		/// <summary>
		///   Gets a value indicating whether to extend the pathway to equipment.
		/// </summary>
		/// <value><c>true</c> if the pathway should extend to equipment; otherwise, <c>false</c>.</value>
		internal bool ExtendToEquipment => ExtendToEquipmentCheckEdit.Checked;

		/// <summary>
		///   Gets a value indicating whether this form requires validation.
		/// </summary>
		/// <value><c>true</c> if the form requires validation; otherwise, <c>false</c>.</value>
		public override bool RequiresValidation => Runs.Length != 0;

		/// <summary>
		///   Shows the configuration dialog.
		/// </summary>
		/// <returns>DialogResult.</returns>
		public override DialogResult ShowConfigurationDialog()
		{
			// Returns whatever LoadConfiguration yields for the place-conduit-runs configuration
			// of the active document.
			return JsonDeserializer.LoadConfiguration<PlaceConduitRunsConfigurationData>(ActiveDocumentContext.ActiveDocument);
		}

		/// <summary>
		///   Initializes a new instance of the <see cref="PlaceRunsForm" /> class.
		/// </summary>
		/// <param name="runs">The runs.</param>
		/// <param name="refreshRuns">The run refresh function.</param>
		public PlaceRunsForm(
			ParameterPushRunData[] runs,
			Func<ParameterPushRunData[]> refreshRuns)
		{
			// Must run first, because every later statement reads controls that this call creates.
			InitializeComponent();
			// Links the form to the place-conduit-runs help topic.
			this.InitializeValidatableForm(HelpFile.PlaceConduitRuns);

			// Only stored here; the grid is bound to this array later, in the Load handler. A null
			// array would make RequiresValidation throw.
			Runs = runs;
			// Kept for the form's lifetime; nothing in this form calls it.
			RefreshRuns = refreshRuns;

			// The lambda reads the grid's RowCount, not Runs.Length, so it depends on the rows the
			// grid currently shows.
			FinalizeValidatableFormInitialization(() => RunsGridView.RowCount > 0);

			// Builds the check box's tool tip with no format arguments.
			ControlBindings.SetFormattedToolTip(
				ExtendToEquipmentCheckEdit,
				ToolTipController,
				ExtendToEquipmentCheckEdit,
				Array.Empty<string>());

			// For this column the parameter name goes on a new line under the resource text; the
			// columns below append it directly.
			SystemGridColumn.ToolTip =
				SystemGridColumn.ToolTip + Environment.NewLine + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.OperatingCircuitSystem);

			// Each column tool tip ends with the parameter name resolved from the parameter-push
			// configuration for the value it shows.
			RunIdGridColumn.ToolTip =
				RunIdGridColumn.ToolTip + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.RouteConduitsJobCustomParameterRunIdText);

			StartGridColumn.ToolTip =
				StartGridColumn.ToolTip + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.Start);

			FinishGridColumn.ToolTip =
				FinishGridColumn.ToolTip + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.Finish);

			ParallelQuantityGridColumn.ToolTip =
				ParallelQuantityGridColumn.ToolTip + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.OperatingParallelConduitQuantity);

			SizeGridColumn.ToolTip =
				SizeGridColumn.ToolTip + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.Size);

			TypeGridColumn.ToolTip =
				TypeGridColumn.ToolTip + ParameterPushConfiguration.GetParameterName(Conduit.Properties.Parameters.OperatingConduitType);
		}

		/// <summary>
		///   Configures the grid controls on load.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void ConfigureGridControlsOnLoad(object sender, EventArgs e)
		{
			// Data

			ConduitRunsGridControl.DataSource = Runs;

			// Columns

			RunsGridView
				.AttachAutoFilterRowClearButton<ParameterPushRunData>(null, true, null, true, false)
				.SetSummary(RunIdGridColumn, runData => runData.Id, null, true, false, false, false, null, null, null)
				.SetSummary(SystemGridColumn, runData => runData.System, null, true, false, false, false, null, null, null)
				.SetSummary(StartGridColumn, runData => runData.Start, null, true, false, false, false, null, null, null)
				.SetSummary(FinishGridColumn, runData => runData.Finish, null, true, false, false, false, null, null, null)
				.SetSummary(ParallelQuantityGridColumn, runData => runData.ParallelQuantity, null, true, false, false, false, null, null, null)
				.SetSummary(TypeGridColumn, runData => runData.Type, null, true, false, false, false, null, null, null)
				.SetSummary(SizeGridColumn, runData => runData.Size, null, true, false, false, false, null, null, UnitTypeMap.Length)
				.Build()
				.TrackSummaryBarControl();
		}

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes components only on an explicit Dispose, never from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// Always called, so the base form frees its own resources.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer code; the BeginInit and SuspendLayout calls defer updates until the matching
		/// EndInit and ResumeLayout calls at the end. It also hooks the Load event that binds the
		/// grid.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PlaceRunsForm));
			ConfigurationFormAction = new ConfigurationFormAction();
			RoutingOptionsGroupControl = new GroupControl();
			ExtendToEquipmentCheckEdit = new CheckEdit();
			ConduitRunsGridControl = new GridControl();
			RunsGridView = new GridView();
			RunIdGridColumn = new GridColumn();
			SystemGridColumn = new GridColumn();
			StartGridColumn = new GridColumn();
			FinishGridColumn = new GridColumn();
			ParallelQuantityGridColumn = new GridColumn();
			SizeGridColumn = new GridColumn();
			TypeGridColumn = new GridColumn();
			((ISupportInitialize)RoutingOptionsGroupControl).BeginInit();
			RoutingOptionsGroupControl.SuspendLayout();
			((ISupportInitialize)ExtendToEquipmentCheckEdit.Properties).BeginInit();
			((ISupportInitialize)ConduitRunsGridControl).BeginInit();
			((ISupportInitialize)RunsGridView).BeginInit();
			SuspendLayout();
			//
			// ConfigurationFormAction
			//
			resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
			ConfigurationFormAction.CausesValidation = false;
			ConfigurationFormAction.Enabled = false;
			ConfigurationFormAction.HideWhenDisabled = true;
			ConfigurationFormAction.Name = "ConfigurationFormAction";
			ConfigurationFormAction.ShowCaption = false;
			ConfigurationFormAction.TabStop = false;
			//
			// RoutingOptionsGroupControl
			//
			resources.ApplyResources(RoutingOptionsGroupControl, "RoutingOptionsGroupControl");
			RoutingOptionsGroupControl.Controls.Add(ExtendToEquipmentCheckEdit);
			RoutingOptionsGroupControl.Name = "RoutingOptionsGroupControl";
			//
			// ExtendToEquipmentCheckEdit
			//
			resources.ApplyResources(ExtendToEquipmentCheckEdit, "ExtendToEquipmentCheckEdit");
			ExtendToEquipmentCheckEdit.Name = "ExtendToEquipmentCheckEdit";
			ExtendToEquipmentCheckEdit.Properties.Caption = resources.GetString("ExtendToEquipmentCheckEdit.Properties.Caption");
			//
			// ConduitRunsGridControl
			//
			resources.ApplyResources(ConduitRunsGridControl, "ConduitRunsGridControl");
			ConduitRunsGridControl.MainView = RunsGridView;
			ConduitRunsGridControl.Name = "ConduitRunsGridControl";
			ConduitRunsGridControl.ViewCollection.AddRange(new BaseView[]
			{
				RunsGridView
			});
			//
			// RunsGridView
			//
			RunsGridView.Columns.AddRange(new GridColumn[]
			{
				RunIdGridColumn,
				SystemGridColumn,
				StartGridColumn,
				FinishGridColumn,
				ParallelQuantityGridColumn,
				SizeGridColumn,
				TypeGridColumn
			});
			RunsGridView.GridControl = ConduitRunsGridControl;
			RunsGridView.Name = "RunsGridView";
			RunsGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
			RunsGridView.OptionsSelection.MultiSelect = true;
			RunsGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
			//
			// RunIdGridColumn
			//
			resources.ApplyResources(RunIdGridColumn, "RunIdGridColumn");
			RunIdGridColumn.Name = "RunIdGridColumn";
			RunIdGridColumn.OptionsColumn.AllowEdit = false;
			RunIdGridColumn.OptionsColumn.ReadOnly = true;
			//
			// SystemGridColumn
			//
			resources.ApplyResources(SystemGridColumn, "SystemGridColumn");
			SystemGridColumn.Name = "SystemGridColumn";
			SystemGridColumn.OptionsColumn.AllowEdit = false;
			SystemGridColumn.OptionsColumn.ReadOnly = true;
			//
			// StartGridColumn
			//
			resources.ApplyResources(StartGridColumn, "StartGridColumn");
			StartGridColumn.Name = "StartGridColumn";
			StartGridColumn.OptionsColumn.AllowEdit = false;
			StartGridColumn.OptionsColumn.ReadOnly = true;
			//
			// FinishGridColumn
			//
			resources.ApplyResources(FinishGridColumn, "FinishGridColumn");
			FinishGridColumn.Name = "FinishGridColumn";
			FinishGridColumn.OptionsColumn.AllowEdit = false;
			FinishGridColumn.OptionsColumn.ReadOnly = true;
			//
			// ParallelQuantityGridColumn
			//
			resources.ApplyResources(ParallelQuantityGridColumn, "ParallelQuantityGridColumn");
			ParallelQuantityGridColumn.Name = "ParallelQuantityGridColumn";
			ParallelQuantityGridColumn.OptionsColumn.AllowEdit = false;
			ParallelQuantityGridColumn.OptionsColumn.ReadOnly = true;
			//
			// SizeGridColumn
			//
			resources.ApplyResources(SizeGridColumn, "SizeGridColumn");
			SizeGridColumn.Name = "SizeGridColumn";
			SizeGridColumn.OptionsColumn.AllowEdit = false;
			SizeGridColumn.OptionsColumn.ReadOnly = true;
			//
			// TypeGridColumn
			//
			resources.ApplyResources(TypeGridColumn, "TypeGridColumn");
			TypeGridColumn.Name = "TypeGridColumn";
			TypeGridColumn.OptionsColumn.AllowEdit = false;
			TypeGridColumn.OptionsColumn.ReadOnly = true;
			//
			// PlaceRunsForm
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(ConduitRunsGridControl);
			Controls.Add(RoutingOptionsGroupControl);
			Controls.Add(ConfigurationFormAction);
			Name = "PlaceRunsForm";
			Load += new EventHandler(ConfigureGridControlsOnLoad);
			((ISupportInitialize)RoutingOptionsGroupControl).EndInit();
			RoutingOptionsGroupControl.ResumeLayout(false);
			((ISupportInitialize)ExtendToEquipmentCheckEdit.Properties).EndInit();
			((ISupportInitialize)ConduitRunsGridControl).EndInit();
			((ISupportInitialize)RunsGridView).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
