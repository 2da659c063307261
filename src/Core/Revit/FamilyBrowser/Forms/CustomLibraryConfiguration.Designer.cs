namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    internal sealed partial class CustomLibraryConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomLibraryConfiguration));
            this.CustomLibraryLocationBrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.CustomLibraryLocationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.InfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.CreateLibraryButton = new DevExpress.XtraEditors.SimpleButton();
            this.DisableDefaultLibraryCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.LocationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.CreateDefinitionFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.CustomColumnGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.CustomColumnNamingInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.Custom5LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Custom4LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Custom3LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Custom2LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Custom1LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.Custom5TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Custom4TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Custom3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Custom2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Custom1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LibraryConfigRebuildNoticeLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.CustomLibraryLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DisableDefaultLibraryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGroupControl)).BeginInit();
            this.LocationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomColumnGroupControl)).BeginInit();
            this.CustomColumnGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Custom5TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom4TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom3TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom1TextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CustomLibraryLocationBrowseButton
            // 
            resources.ApplyResources(this.CustomLibraryLocationBrowseButton, "CustomLibraryLocationBrowseButton");
            this.CustomLibraryLocationBrowseButton.Name = "CustomLibraryLocationBrowseButton";
            this.CustomLibraryLocationBrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // CustomLibraryLocationTextEdit
            // 
            resources.ApplyResources(this.CustomLibraryLocationTextEdit, "CustomLibraryLocationTextEdit");
            this.CustomLibraryLocationTextEdit.Name = "CustomLibraryLocationTextEdit";
            // 
            // InfoLabelControl
            // 
            this.InfoLabelControl.Appearance.Options.UseTextOptions = true;
            this.InfoLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.InfoLabelControl, "InfoLabelControl");
            this.InfoLabelControl.Name = "InfoLabelControl";
            // 
            // CreateLibraryButton
            // 
            resources.ApplyResources(this.CreateLibraryButton, "CreateLibraryButton");
            this.CreateLibraryButton.Name = "CreateLibraryButton";
            this.CreateLibraryButton.Click += new System.EventHandler(this.CreateExcelLibraryButton_Click);
            // 
            // DisableDefaultLibraryCheckEdit
            // 
            resources.ApplyResources(this.DisableDefaultLibraryCheckEdit, "DisableDefaultLibraryCheckEdit");
            this.DisableDefaultLibraryCheckEdit.Name = "DisableDefaultLibraryCheckEdit";
            this.DisableDefaultLibraryCheckEdit.Properties.AutoWidth = true;
            this.DisableDefaultLibraryCheckEdit.Properties.Caption = resources.GetString("DisableDefaultLibraryCheckEdit.Properties.Caption");
            // 
            // LocationGroupControl
            // 
            resources.ApplyResources(this.LocationGroupControl, "LocationGroupControl");
            this.LocationGroupControl.Controls.Add(this.CreateDefinitionFileButton);
            this.LocationGroupControl.Controls.Add(this.CreateLibraryButton);
            this.LocationGroupControl.Controls.Add(this.CustomLibraryLocationBrowseButton);
            this.LocationGroupControl.Controls.Add(this.CustomLibraryLocationTextEdit);
            this.LocationGroupControl.Controls.Add(this.InfoLabelControl);
            this.LocationGroupControl.Name = "LocationGroupControl";
            // 
            // CreateDefinitionFileButton
            // 
            resources.ApplyResources(this.CreateDefinitionFileButton, "CreateDefinitionFileButton");
            this.CreateDefinitionFileButton.Name = "CreateDefinitionFileButton";
            this.CreateDefinitionFileButton.Click += new System.EventHandler(this.CreateDefinitionFileButton_Click);
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.CancelVisible = true;
            this.ConfigurationFormAction.ConfigureVisible = false;
            this.ConfigurationFormAction.HelpVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OkVisible = true;
            this.ConfigurationFormAction.ResetVisible = false;
            // 
            // CustomColumnGroupControl
            // 
            resources.ApplyResources(this.CustomColumnGroupControl, "CustomColumnGroupControl");
            this.CustomColumnGroupControl.Controls.Add(this.CustomColumnNamingInfoLabel);
            this.CustomColumnGroupControl.Controls.Add(this.Custom5LabelControl);
            this.CustomColumnGroupControl.Controls.Add(this.Custom4LabelControl);
            this.CustomColumnGroupControl.Controls.Add(this.Custom3LabelControl);
            this.CustomColumnGroupControl.Controls.Add(this.Custom2LabelControl);
            this.CustomColumnGroupControl.Controls.Add(this.Custom1LabelControl);
            this.CustomColumnGroupControl.Controls.Add(this.Custom5TextEdit);
            this.CustomColumnGroupControl.Controls.Add(this.Custom4TextEdit);
            this.CustomColumnGroupControl.Controls.Add(this.Custom3TextEdit);
            this.CustomColumnGroupControl.Controls.Add(this.Custom2TextEdit);
            this.CustomColumnGroupControl.Controls.Add(this.Custom1TextEdit);
            this.CustomColumnGroupControl.Name = "CustomColumnGroupControl";
            // 
            // CustomColumnNamingInfoLabel
            // 
            resources.ApplyResources(this.CustomColumnNamingInfoLabel, "CustomColumnNamingInfoLabel");
            this.CustomColumnNamingInfoLabel.Appearance.Options.UseTextOptions = true;
            this.CustomColumnNamingInfoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CustomColumnNamingInfoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.CustomColumnNamingInfoLabel.Name = "CustomColumnNamingInfoLabel";
            // 
            // Custom5LabelControl
            // 
            resources.ApplyResources(this.Custom5LabelControl, "Custom5LabelControl");
            this.Custom5LabelControl.Name = "Custom5LabelControl";
            // 
            // Custom4LabelControl
            // 
            resources.ApplyResources(this.Custom4LabelControl, "Custom4LabelControl");
            this.Custom4LabelControl.Name = "Custom4LabelControl";
            // 
            // Custom3LabelControl
            // 
            resources.ApplyResources(this.Custom3LabelControl, "Custom3LabelControl");
            this.Custom3LabelControl.Name = "Custom3LabelControl";
            // 
            // Custom2LabelControl
            // 
            resources.ApplyResources(this.Custom2LabelControl, "Custom2LabelControl");
            this.Custom2LabelControl.Name = "Custom2LabelControl";
            // 
            // Custom1LabelControl
            // 
            resources.ApplyResources(this.Custom1LabelControl, "Custom1LabelControl");
            this.Custom1LabelControl.Name = "Custom1LabelControl";
            // 
            // Custom5TextEdit
            // 
            resources.ApplyResources(this.Custom5TextEdit, "Custom5TextEdit");
            this.Custom5TextEdit.Name = "Custom5TextEdit";
            // 
            // Custom4TextEdit
            // 
            resources.ApplyResources(this.Custom4TextEdit, "Custom4TextEdit");
            this.Custom4TextEdit.Name = "Custom4TextEdit";
            // 
            // Custom3TextEdit
            // 
            resources.ApplyResources(this.Custom3TextEdit, "Custom3TextEdit");
            this.Custom3TextEdit.Name = "Custom3TextEdit";
            // 
            // Custom2TextEdit
            // 
            resources.ApplyResources(this.Custom2TextEdit, "Custom2TextEdit");
            this.Custom2TextEdit.Name = "Custom2TextEdit";
            // 
            // Custom1TextEdit
            // 
            resources.ApplyResources(this.Custom1TextEdit, "Custom1TextEdit");
            this.Custom1TextEdit.Name = "Custom1TextEdit";
            // 
            // LibraryConfigRebuildNoticeLabel
            // 
            resources.ApplyResources(this.LibraryConfigRebuildNoticeLabel, "LibraryConfigRebuildNoticeLabel");
            this.LibraryConfigRebuildNoticeLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LibraryConfigRebuildNoticeLabel.Appearance.Font")));
            this.LibraryConfigRebuildNoticeLabel.Appearance.Options.UseFont = true;
            this.LibraryConfigRebuildNoticeLabel.Appearance.Options.UseTextOptions = true;
            this.LibraryConfigRebuildNoticeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.LibraryConfigRebuildNoticeLabel.Name = "LibraryConfigRebuildNoticeLabel";
            // 
            // CustomLibraryConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.LibraryConfigRebuildNoticeLabel);
            this.Controls.Add(this.CustomColumnGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.LocationGroupControl);
            this.Controls.Add(this.DisableDefaultLibraryCheckEdit);
            this.Name = "CustomLibraryConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.CustomLibraryLocationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DisableDefaultLibraryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGroupControl)).EndInit();
            this.LocationGroupControl.ResumeLayout(false);
            this.LocationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CustomColumnGroupControl)).EndInit();
            this.CustomColumnGroupControl.ResumeLayout(false);
            this.CustomColumnGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Custom5TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom4TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom3TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Custom1TextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton CustomLibraryLocationBrowseButton;
        private DevExpress.XtraEditors.TextEdit CustomLibraryLocationTextEdit;
        private DevExpress.XtraEditors.LabelControl InfoLabelControl;
        private DevExpress.XtraEditors.SimpleButton CreateLibraryButton;
        private DevExpress.XtraEditors.GroupControl LocationGroupControl;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.SimpleButton CreateDefinitionFileButton;
        private DevExpress.XtraEditors.CheckEdit DisableDefaultLibraryCheckEdit;
        private DevExpress.XtraEditors.GroupControl CustomColumnGroupControl;
        private DevExpress.XtraEditors.TextEdit Custom5TextEdit;
        private DevExpress.XtraEditors.TextEdit Custom4TextEdit;
        private DevExpress.XtraEditors.TextEdit Custom3TextEdit;
        private DevExpress.XtraEditors.TextEdit Custom2TextEdit;
        private DevExpress.XtraEditors.TextEdit Custom1TextEdit;
        private DevExpress.XtraEditors.LabelControl Custom5LabelControl;
        private DevExpress.XtraEditors.LabelControl Custom4LabelControl;
        private DevExpress.XtraEditors.LabelControl Custom3LabelControl;
        private DevExpress.XtraEditors.LabelControl Custom2LabelControl;
        private DevExpress.XtraEditors.LabelControl Custom1LabelControl;
        private DevExpress.XtraEditors.LabelControl CustomColumnNamingInfoLabel;
        private DevExpress.XtraEditors.LabelControl LibraryConfigRebuildNoticeLabel;
    }
}
