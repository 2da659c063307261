using alleBex.Core.Revit.UI;
namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    partial class SelectionFilterSettings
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFilterSettings));
            this.NetworkLocationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.NetworkLocationBrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.NetworkLocationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.InfoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.OptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ResetViewHotKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ResetViewHotKeyLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationGroupControl)).BeginInit();
            this.NetworkLocationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).BeginInit();
            this.OptionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResetViewHotKeyTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // NetworkLocationGroupControl
            // 
            this.NetworkLocationGroupControl.Controls.Add(this.NetworkLocationBrowseButton);
            this.NetworkLocationGroupControl.Controls.Add(this.NetworkLocationTextEdit);
            this.NetworkLocationGroupControl.Controls.Add(this.InfoLabelControl);
            this.NetworkLocationGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NetworkLocationGroupControl.Location = new System.Drawing.Point(0, 110);
            this.NetworkLocationGroupControl.Name = "NetworkLocationGroupControl";
            this.NetworkLocationGroupControl.Size = new System.Drawing.Size(594, 64);
            this.NetworkLocationGroupControl.TabIndex = 0;
            // 
            // NetworkLocationBrowseButton
            // 
            this.NetworkLocationBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NetworkLocationBrowseButton.Location = new System.Drawing.Point(507, 5);
            this.NetworkLocationBrowseButton.Name = "NetworkLocationBrowseButton";
            this.NetworkLocationBrowseButton.Size = new System.Drawing.Size(80, 22);
            this.NetworkLocationBrowseButton.TabIndex = 2;
            this.NetworkLocationBrowseButton.Text = "Browse...";
            // 
            // NetworkLocationTextEdit
            // 
            this.NetworkLocationTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NetworkLocationTextEdit.Location = new System.Drawing.Point(154, 5);
            this.NetworkLocationTextEdit.Name = "NetworkLocationTextEdit";
            this.NetworkLocationTextEdit.Size = new System.Drawing.Size(347, 22);
            this.NetworkLocationTextEdit.TabIndex = 1;
            // 
            // InfoLabelControl
            // 
            this.InfoLabelControl.Appearance.Options.UseTextOptions = true;
            this.InfoLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.InfoLabelControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.InfoLabelControl.Location = new System.Drawing.Point(0, 0);
            this.InfoLabelControl.Name = "InfoLabelControl";
            this.InfoLabelControl.Padding = new System.Windows.Forms.Padding(5);
            this.InfoLabelControl.Size = new System.Drawing.Size(148, 64);
            this.InfoLabelControl.TabIndex = 0;
            this.InfoLabelControl.Text = "Network file store location:";
            // 
            // ConfigurationFormAction
            // 
            this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfigurationFormAction.Location = new System.Drawing.Point(0, 174);
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.Size = new System.Drawing.Size(594, 40);
            this.ConfigurationFormAction.TabIndex = 2;
            // 
            // OptionsGroupControl
            // 
            this.OptionsGroupControl.Controls.Add(this.ResetViewHotKeyTextEdit);
            this.OptionsGroupControl.Controls.Add(this.ResetViewHotKeyLabelControl);
            this.OptionsGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.OptionsGroupControl.Location = new System.Drawing.Point(0, 0);
            this.OptionsGroupControl.Name = "OptionsGroupControl";
            this.OptionsGroupControl.Size = new System.Drawing.Size(594, 110);
            this.OptionsGroupControl.TabIndex = 1;
            // 
            // ResetViewHotKeyTextEdit
            // 
            this.ResetViewHotKeyTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResetViewHotKeyTextEdit.Location = new System.Drawing.Point(154, 5);
            this.ResetViewHotKeyTextEdit.Name = "ResetViewHotKeyTextEdit";
            this.ResetViewHotKeyTextEdit.Size = new System.Drawing.Size(433, 22);
            this.ResetViewHotKeyTextEdit.TabIndex = 1;
            // 
            // ResetViewHotKeyLabelControl
            // 
            this.ResetViewHotKeyLabelControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.ResetViewHotKeyLabelControl.Location = new System.Drawing.Point(0, 0);
            this.ResetViewHotKeyLabelControl.Name = "ResetViewHotKeyLabelControl";
            this.ResetViewHotKeyLabelControl.Padding = new System.Windows.Forms.Padding(5);
            this.ResetViewHotKeyLabelControl.Size = new System.Drawing.Size(148, 110);
            this.ResetViewHotKeyLabelControl.TabIndex = 0;
            this.ResetViewHotKeyLabelControl.Text = "Reset view hotkey:";
            // 
            // SelectionFilterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 214);
            this.Controls.Add(this.OptionsGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Controls.Add(this.NetworkLocationGroupControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectionFilterSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "alleBex Selection Filter Settings";
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationGroupControl)).EndInit();
            this.NetworkLocationGroupControl.ResumeLayout(false);
            this.NetworkLocationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkLocationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).EndInit();
            this.OptionsGroupControl.ResumeLayout(false);
            this.OptionsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResetViewHotKeyTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl NetworkLocationGroupControl;
        private DevExpress.XtraEditors.SimpleButton NetworkLocationBrowseButton;
        private DevExpress.XtraEditors.TextEdit NetworkLocationTextEdit;
        private DevExpress.XtraEditors.LabelControl InfoLabelControl;
        private ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraEditors.GroupControl OptionsGroupControl;
        private DevExpress.XtraEditors.LabelControl ResetViewHotKeyLabelControl;
        private DevExpress.XtraEditors.TextEdit ResetViewHotKeyTextEdit;
    }
}
