using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.QuickTools.Properties;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.QuickTools.Forms
{
	[SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1012:OpeningCurlyBracketsMustBeSpacedCorrectly")]
    internal sealed partial class OffsetAnglesConfigurationDialog
    {
		private IContainer components;
		
		public static string FormKey => Resources.OffsetAnglesConfiguration;
		
		public static bool EditOffsetAngles(ValidatableForm owner, OffsetConfigurationData currentData) {
			using (var configurationDialog = new OffsetAnglesConfigurationDialog()) {
				ControlBindings.ShowForm(configurationDialog, FormKey, owner, true);
				
				var anglesBindingList = configurationDialog.Angles;
				var anglesData = currentData.Angles;
				var selectedAngles = anglesData.Select(angleData => new CustomAngle { Angle = angleData });
				Sequences.AddRange(anglesBindingList, selectedAngles);
				
				if (configurationDialog.ShowDialog(owner) == DialogResult.OK) {
					var updatedAnglesData = configurationDialog
						.Angles
						.Select(customAngle => customAngle.Angle)
						.ToArray();
					currentData.Angles = updatedAnglesData;
					return true;
				}
				
				return false;
			}
		}

		private BindingList<CustomAngle> Angles { get; }
		
		protected override void Dispose(bool disposing) {
			if (disposing) components?.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetAnglesConfigurationDialog));
			this.ConfigurationFormAction = new ConfigurationFormAction();
			this.AnglesGridControl = new DevExpress.XtraGrid.GridControl();
			this.AnglesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.AngleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.AngleValidationLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.AvailableAnglesGroupControl = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.AnglesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AnglesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AvailableAnglesGroupControl)).BeginInit();
			this.AvailableAnglesGroupControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ConfigurationFormAction
			// 
			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			this.ConfigurationFormAction.ApplyButtonVisible = false;
			this.ConfigurationFormAction.CancelButtonVisible = true;
			this.ConfigurationFormAction.HelpButtonEnabled = false;
			this.ConfigurationFormAction.HelpButtonVisible = false;
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.OkButtonEnabled = true;
			this.ConfigurationFormAction.OkButtonVisible = true;
			// 
			// AnglesGridControl
			// 
			resources.ApplyResources(this.AnglesGridControl, "AnglesGridControl");
			this.AnglesGridControl.MainView = this.AnglesGridView;
			this.AnglesGridControl.Name = "AnglesGridControl";
			this.AnglesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AnglesGridView});
			// 
			// AnglesGridView
			// 
			this.AnglesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.AngleGridColumn});
			this.AnglesGridView.GridControl = this.AnglesGridControl;
			this.AnglesGridView.Name = "AnglesGridView";
			// 
			// AngleGridColumn
			// 
			resources.ApplyResources(this.AngleGridColumn, "AngleGridColumn");
			this.AngleGridColumn.Name = "AngleGridColumn";
			// 
			// AngleValidationLabelControl
			// 
			resources.ApplyResources(this.AngleValidationLabelControl, "AngleValidationLabelControl");
			this.AngleValidationLabelControl.Name = "AngleValidationLabelControl";
			// 
			// AvailableAnglesGroupControl
			// 
			resources.ApplyResources(this.AvailableAnglesGroupControl, "AvailableAnglesGroupControl");
			this.AvailableAnglesGroupControl.Controls.Add(this.AnglesGridControl);
			this.AvailableAnglesGroupControl.Name = "AvailableAnglesGroupControl";
			// 
			// OffsetAnglesConfigurationDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.AvailableAnglesGroupControl);
			this.Controls.Add(this.AngleValidationLabelControl);
			this.Controls.Add(this.ConfigurationFormAction);
			this.Name = "OffsetAnglesConfigurationDialog";
			((System.ComponentModel.ISupportInitialize)(this.AnglesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AnglesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AvailableAnglesGroupControl)).EndInit();
			this.AvailableAnglesGroupControl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private ConfigurationFormAction ConfigurationFormAction;
		private DevExpress.XtraGrid.GridControl AnglesGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView AnglesGridView;
		private DevExpress.XtraGrid.Columns.GridColumn AngleGridColumn;
		private DevExpress.XtraEditors.LabelControl AngleValidationLabelControl;
		private DevExpress.XtraEditors.GroupControl AvailableAnglesGroupControl;
	}
}
