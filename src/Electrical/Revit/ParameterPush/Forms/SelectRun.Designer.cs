using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Autodesk.Revit.DB;
using alleBex.Core.Helpers;
using alleBex.Core.Revit;

namespace alleBex.Electrical.Revit.ParameterPush.Forms {
    sealed partial class SelectRun : ValidatableForm {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GridLookUpEdit ConduitRunGridLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit ShowOnlyUnassignedCheckEdit;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl RunIdGroupControl;
        private DevExpress.XtraEditors.CheckEdit FilterBySelectionCheckEdit;
        private DevExpress.XtraEditors.LabelControl ErrorTextLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SelectRun));
            ConduitRunGridLookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            ShowOnlyUnassignedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            RunIdGroupControl = new DevExpress.XtraEditors.GroupControl();
            FilterBySelectionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ErrorTextLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)ConduitRunGridLookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ShowOnlyUnassignedCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RunIdGroupControl).BeginInit();
            RunIdGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FilterBySelectionCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // ConduitRunGridLookUpEdit
            // 
            resources.ApplyResources(ConduitRunGridLookUpEdit, "ConduitRunGridLookUpEdit");
            ConduitRunGridLookUpEdit.Name = "ConduitRunGridLookUpEdit";
            ConduitRunGridLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ConduitRunGridLookUpEdit.Properties.Buttons"))))});
            // 
            // ShowOnlyUnassignedCheckEdit
            // 
            resources.ApplyResources(ShowOnlyUnassignedCheckEdit, "ShowOnlyUnassignedCheckEdit");
            ShowOnlyUnassignedCheckEdit.Name = "ShowOnlyUnassignedCheckEdit";
            ShowOnlyUnassignedCheckEdit.Properties.AutoWidth = true;
            ShowOnlyUnassignedCheckEdit.Properties.Caption = resources.GetString("ShowOnlyUnassignedCheckEdit.Properties.Caption");
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.ApplyVisible = false;
            ConfigurationFormAction.CancelVisible = true;
            ConfigurationFormAction.HelpVisible = false;
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            ConfigurationFormAction.OkVisible = true;
            ConfigurationFormAction.SettingsVisible = false;
            // 
            // RunIdGroupControl
            // 
            resources.ApplyResources(RunIdGroupControl, "RunIdGroupControl");
            RunIdGroupControl.Controls.Add(FilterBySelectionCheckEdit);
            RunIdGroupControl.Controls.Add(ConduitRunGridLookUpEdit);
            RunIdGroupControl.Controls.Add(ShowOnlyUnassignedCheckEdit);
            RunIdGroupControl.Name = "RunIdGroupControl";
            // 
            // FilterBySelectionCheckEdit
            // 
            resources.ApplyResources(FilterBySelectionCheckEdit, "FilterBySelectionCheckEdit");
            FilterBySelectionCheckEdit.Name = "FilterBySelectionCheckEdit";
            FilterBySelectionCheckEdit.Properties.AutoWidth = true;
            FilterBySelectionCheckEdit.Properties.Caption = resources.GetString("FilterBySelectionCheckEdit.Properties.Caption");
            // 
            // ErrorTextLabel
            // 
            resources.ApplyResources(ErrorTextLabel, "ErrorTextLabel");
            ErrorTextLabel.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            ErrorTextLabel.Appearance.Options.UseBackColor = true;
            ErrorTextLabel.Appearance.Options.UseTextOptions = true;
            ErrorTextLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            ErrorTextLabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            ErrorTextLabel.Name = "ErrorTextLabel";
            // 
            // SelectRun
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ErrorTextLabel);
            Controls.Add(RunIdGroupControl);
            Controls.Add(ConfigurationFormAction);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectRun";
            ((System.ComponentModel.ISupportInitialize)ConduitRunGridLookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ShowOnlyUnassignedCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RunIdGroupControl).EndInit();
            RunIdGroupControl.ResumeLayout(false);
            RunIdGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)FilterBySelectionCheckEdit.Properties).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
