namespace alleBex.Core.Revit.Spooling.Forms
{
    partial class RenameSpoolDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl RenumberGroupControl;

        private DevExpress.XtraEditors.LabelControl RenameNewValueLabel;

        private UI.ConfigurationFormAction ConfigurationFormActionBar;

        private DevExpress.XtraEditors.CheckEdit RenumberCheckEdit;

        private DevExpress.XtraEditors.GroupControl FindAndReplaceGroupControl;

        private DevExpress.XtraEditors.TextEdit ReplaceTextEdit;

        private DevExpress.XtraEditors.LabelControl ReplaceLabelControl;

        private DevExpress.XtraEditors.CheckEdit CaseSensitiveCheckEdit;

        private DevExpress.XtraEditors.CheckEdit FindAndReplaceCheckEdit;

        private DevExpress.XtraEditors.TextEdit FindTextEdit;

        private DevExpress.XtraEditors.LabelControl FindLabelControl;
        private ExportItem NewValueDynamicNameTextEdit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameSpoolDialog));
            this.RenumberGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.RenumberCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RenameNewValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.NewValueDynamicNameTextEdit = new ExportItem();
            this.ConfigurationFormActionBar = new UI.ConfigurationFormAction();
            this.FindAndReplaceGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ReplaceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ReplaceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CaseSensitiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.FindAndReplaceCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.FindTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FindLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.RenumberGroupControl)).BeginInit();
            this.RenumberGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenumberCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewValueDynamicNameTextEdit.Items)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindAndReplaceGroupControl)).BeginInit();
            this.FindAndReplaceGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReplaceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseSensitiveCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindAndReplaceCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // RenumberGroupControl
            // 
            this.RenumberGroupControl.Controls.Add(this.RenumberCheckEdit);
            this.RenumberGroupControl.Controls.Add(this.RenameNewValueLabel);
            this.RenumberGroupControl.Controls.Add(this.NewValueDynamicNameTextEdit);
            resources.ApplyResources(this.RenumberGroupControl, "RenumberGroupControl");
            this.RenumberGroupControl.Name = "RenumberGroupControl";
            // 
            // RenumberCheckEdit
            // 
            resources.ApplyResources(this.RenumberCheckEdit, "RenumberCheckEdit");
            this.RenumberCheckEdit.Name = "RenumberCheckEdit";
            this.RenumberCheckEdit.Properties.AutoWidth = true;
            this.RenumberCheckEdit.Properties.Caption = resources.GetString("RenumberCheckEdit.Properties.Caption");
            this.RenumberCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // RenameNewValueLabel
            // 
            resources.ApplyResources(this.RenameNewValueLabel, "RenameNewValueLabel");
            this.RenameNewValueLabel.Name = "RenameNewValueLabel";
            // 
            // NewValueDynamicNameTextEdit
            // 
            resources.ApplyResources(this.NewValueDynamicNameTextEdit, "NewValueDynamicNameTextEdit");
            this.NewValueDynamicNameTextEdit.Name = "NewValueDynamicNameTextEdit";
            // 
            // ConfigurationFormActionBar
            // 
            this.ConfigurationFormActionBar.DisplayAlternativeButton = false;
            this.ConfigurationFormActionBar.DisplayCancelButton = true;
            this.ConfigurationFormActionBar.DisplayHelpButton = false;
            this.ConfigurationFormActionBar.DisplayNextButton = false;
            this.ConfigurationFormActionBar.DisplayOkButton = true;
            this.ConfigurationFormActionBar.DisplayPreviousButton = false;
            resources.ApplyResources(this.ConfigurationFormActionBar, "ConfigurationFormActionBar");
            this.ConfigurationFormActionBar.Name = "ConfigurationFormActionBar";
            // 
            // FindAndReplaceGroupControl
            // 
            this.FindAndReplaceGroupControl.Controls.Add(this.ReplaceTextEdit);
            this.FindAndReplaceGroupControl.Controls.Add(this.ReplaceLabelControl);
            this.FindAndReplaceGroupControl.Controls.Add(this.CaseSensitiveCheckEdit);
            this.FindAndReplaceGroupControl.Controls.Add(this.FindAndReplaceCheckEdit);
            this.FindAndReplaceGroupControl.Controls.Add(this.FindTextEdit);
            this.FindAndReplaceGroupControl.Controls.Add(this.FindLabelControl);
            resources.ApplyResources(this.FindAndReplaceGroupControl, "FindAndReplaceGroupControl");
            this.FindAndReplaceGroupControl.Name = "FindAndReplaceGroupControl";
            // 
            // ReplaceTextEdit
            // 
            resources.ApplyResources(this.ReplaceTextEdit, "ReplaceTextEdit");
            this.ReplaceTextEdit.Name = "ReplaceTextEdit";
            // 
            // ReplaceLabelControl
            // 
            resources.ApplyResources(this.ReplaceLabelControl, "ReplaceLabelControl");
            this.ReplaceLabelControl.Name = "ReplaceLabelControl";
            // 
            // CaseSensitiveCheckEdit
            // 
            resources.ApplyResources(this.CaseSensitiveCheckEdit, "CaseSensitiveCheckEdit");
            this.CaseSensitiveCheckEdit.Name = "CaseSensitiveCheckEdit";
            this.CaseSensitiveCheckEdit.Properties.AutoWidth = true;
            this.CaseSensitiveCheckEdit.Properties.Caption = resources.GetString("CaseSensitiveCheckEdit.Properties.Caption");
            // 
            // FindAndReplaceCheckEdit
            // 
            resources.ApplyResources(this.FindAndReplaceCheckEdit, "FindAndReplaceCheckEdit");
            this.FindAndReplaceCheckEdit.Name = "FindAndReplaceCheckEdit";
            this.FindAndReplaceCheckEdit.Properties.AutoWidth = true;
            this.FindAndReplaceCheckEdit.Properties.Caption = resources.GetString("FindAndReplaceCheckEdit.Properties.Caption");
            this.FindAndReplaceCheckEdit.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            // 
            // FindTextEdit
            // 
            resources.ApplyResources(this.FindTextEdit, "FindTextEdit");
            this.FindTextEdit.Name = "FindTextEdit";
            // 
            // FindLabelControl
            // 
            resources.ApplyResources(this.FindLabelControl, "FindLabelControl");
            this.FindLabelControl.Name = "FindLabelControl";
            // 
            // RenameSpoolDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.FindAndReplaceGroupControl);
            this.Controls.Add(this.ConfigurationFormActionBar);
            this.Controls.Add(this.RenumberGroupControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RenameSpoolDialog";
            ((System.ComponentModel.ISupportInitialize)(this.RenumberGroupControl)).EndInit();
            this.RenumberGroupControl.ResumeLayout(false);
            this.RenumberGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RenumberCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewValueDynamicNameTextEdit.Items)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindAndReplaceGroupControl)).EndInit();
            this.FindAndReplaceGroupControl.ResumeLayout(false);
            this.FindAndReplaceGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReplaceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CaseSensitiveCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindAndReplaceCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
