using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    partial class SystemFamilyConfigurationForm
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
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

        internal DevExpress.XtraTab.XtraTabPage DuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexTabPage;
        internal DevExpress.XtraTab.XtraTabPage MCCableTabPage;
        internal DevExpress.XtraTab.XtraTabPage BuswayTabPage;
        internal DevExpress.XtraTab.XtraTabPage CableTrayTabPage;
        internal DevExpress.XtraTab.XtraTabPage ConduitTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexDuctTabPage;
        internal DevExpress.XtraTab.XtraTabPage PipesTabPage;
        internal DevExpress.XtraTab.XtraTabPage FlexPipesTabPage;
        internal DevExpress.XtraTab.XtraTabPage PathwayTabPage;

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFamilyConfigurationForm));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.ReferenceProjectGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ReferenceProjectTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FlexDuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexDuctTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.DuctTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.DuctTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.FlexTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.MCCableTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.MCCableTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.BuswayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BuswayTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.CableTrayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.CableTrayTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.ConduitTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ConduitTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.PathwayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PathwayTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.PipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.PipesTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            this.FlexPipesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.FlexPipesTypeGridControl = new alleBex.Core.Revit.SystemFamilies.Forms.SystemTypeGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceProjectGroupControl)).BeginInit();
            this.ReferenceProjectGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceProjectTextEdit.Properties)).BeginInit();
            this.FlexDuctTabPage.SuspendLayout();
            this.DuctTabPage.SuspendLayout();
            this.FlexTabPage.SuspendLayout();
            this.MCCableTabPage.SuspendLayout();
            this.BuswayTabPage.SuspendLayout();
            this.CableTrayTabPage.SuspendLayout();
            this.ConduitTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.PathwayTabPage.SuspendLayout();
            this.PipesTabPage.SuspendLayout();
            this.FlexPipesTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReferenceProjectGroupControl
            // 
            this.ReferenceProjectGroupControl.Controls.Add(this.ReferenceProjectTextEdit);
            this.ReferenceProjectGroupControl.Controls.Add(this.BrowseButton);
            resources.ApplyResources(this.ReferenceProjectGroupControl, "ReferenceProjectGroupControl");
            this.ReferenceProjectGroupControl.Name = "ReferenceProjectGroupControl";
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.HotTrackShowUserDataDirectory = true;
            this.ConfigurationFormAction.HotTrackUserConfigurationLocation = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowResetButton = false;
            this.ConfigurationFormAction.ShowSaveAsButton = false;
            // 
            // ReferenceProjectTextEdit
            // 
            resources.ApplyResources(this.ReferenceProjectTextEdit, "ReferenceProjectTextEdit");
            this.ReferenceProjectTextEdit.Name = "ReferenceProjectTextEdit";
            // 
            // BrowseButton
            // 
            resources.ApplyResources(this.BrowseButton, "BrowseButton");
            this.BrowseButton.CausesValidation = false;
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Click += new System.EventHandler(this.Browse_Click);
            // 
            // FlexDuctTabPage
            // 
            this.FlexDuctTabPage.Controls.Add(this.FlexDuctTypeGridControl);
            resources.ApplyResources(this.FlexDuctTabPage, "FlexDuctTabPage");
            this.FlexDuctTabPage.Name = "FlexDuctTabPage";
            // 
            // FlexDuctTypeGridControl
            // 
            resources.ApplyResources(this.FlexDuctTypeGridControl, "FlexDuctTypeGridControl");
            this.FlexDuctTypeGridControl.Name = "FlexDuctTypeGridControl";
            // 
            // DuctTabPage
            // 
            this.DuctTabPage.Controls.Add(this.DuctTypeGridControl);
            resources.ApplyResources(this.DuctTabPage, "DuctTabPage");
            this.DuctTabPage.Name = "DuctTabPage";
            // 
            // DuctTypeGridControl
            // 
            resources.ApplyResources(this.DuctTypeGridControl, "DuctTypeGridControl");
            this.DuctTypeGridControl.Name = "DuctTypeGridControl";
            // 
            // FlexTabPage
            // 
            this.FlexTabPage.Controls.Add(this.FlexTypeGridControl);
            resources.ApplyResources(this.FlexTabPage, "FlexTabPage");
            this.FlexTabPage.Name = "FlexTabPage";
            // 
            // FlexTypeGridControl
            // 
            resources.ApplyResources(this.FlexTypeGridControl, "FlexTypeGridControl");
            this.FlexTypeGridControl.Name = "FlexTypeGridControl";
            // 
            // MCCableTabPage
            // 
            this.MCCableTabPage.Controls.Add(this.MCCableTypeGridControl);
            resources.ApplyResources(this.MCCableTabPage, "MCCableTabPage");
            this.MCCableTabPage.Name = "MCCableTabPage";
            // 
            // MCCableTypeGridControl
            // 
            resources.ApplyResources(this.MCCableTypeGridControl, "MCCableTypeGridControl");
            this.MCCableTypeGridControl.Name = "MCCableTypeGridControl";
            // 
            // BuswayTabPage
            // 
            this.BuswayTabPage.Controls.Add(this.BuswayTypeGridControl);
            resources.ApplyResources(this.BuswayTabPage, "BuswayTabPage");
            this.BuswayTabPage.Name = "BuswayTabPage";
            // 
            // BuswayTypeGridControl
            // 
            resources.ApplyResources(this.BuswayTypeGridControl, "BuswayTypeGridControl");
            this.BuswayTypeGridControl.Name = "BuswayTypeGridControl";
            this.BuswayTypeGridControl.ShowConduitSizeAndType = true;
            // 
            // CableTrayTabPage
            // 
            this.CableTrayTabPage.Controls.Add(this.CableTrayTypeGridControl);
            resources.ApplyResources(this.CableTrayTabPage, "CableTrayTabPage");
            this.CableTrayTabPage.Name = "CableTrayTabPage";
            // 
            // CableTrayTypeGridControl
            // 
            resources.ApplyResources(this.CableTrayTypeGridControl, "CableTrayTypeGridControl");
            this.CableTrayTypeGridControl.Name = "CableTrayTypeGridControl";
            this.CableTrayTypeGridControl.ShowConduitSizeAndType = true;
            // 
            // ConduitTabPage
            // 
            this.ConduitTabPage.Controls.Add(this.ConduitTypeGridControl);
            resources.ApplyResources(this.ConduitTabPage, "ConduitTabPage");
            this.ConduitTabPage.Name = "ConduitTabPage";
            // 
            // ConduitTypeGridControl
            // 
            resources.ApplyResources(this.ConduitTypeGridControl, "ConduitTypeGridControl");
            this.ConduitTypeGridControl.Name = "ConduitTypeGridControl";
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
            // PathwayTabPage
            // 
            this.PathwayTabPage.Controls.Add(this.PathwayTypeGridControl);
            resources.ApplyResources(this.PathwayTabPage, "PathwayTabPage");
            this.PathwayTabPage.Name = "PathwayTabPage";
            // 
            // PathwayTypeGridControl
            // 
            resources.ApplyResources(this.PathwayTypeGridControl, "PathwayTypeGridControl");
            this.PathwayTypeGridControl.Name = "PathwayTypeGridControl";
            // 
            // PipesTabPage
            // 
            this.PipesTabPage.Controls.Add(this.PipesTypeGridControl);
            resources.ApplyResources(this.PipesTabPage, "PipesTabPage");
            this.PipesTabPage.Name = "PipesTabPage";
            // 
            // PipesTypeGridControl
            // 
            resources.ApplyResources(this.PipesTypeGridControl, "PipesTypeGridControl");
            this.PipesTypeGridControl.Name = "PipesTypeGridControl";
            // 
            // FlexPipesTabPage
            // 
            this.FlexPipesTabPage.Controls.Add(this.FlexPipesTypeGridControl);
            resources.ApplyResources(this.FlexPipesTabPage, "FlexPipesTabPage");
            this.FlexPipesTabPage.Name = "FlexPipesTabPage";
            // 
            // FlexPipesTypeGridControl
            // 
            resources.ApplyResources(this.FlexPipesTypeGridControl, "FlexPipesTypeGridControl");
            this.FlexPipesTypeGridControl.Name = "FlexPipesTypeGridControl";
            // 
            // SystemFamilyConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ReferenceProjectGroupControl);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "SystemFamilyConfigurationForm";
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceProjectGroupControl)).EndInit();
            this.ReferenceProjectGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceProjectTextEdit.Properties)).EndInit();
            this.FlexDuctTabPage.ResumeLayout(false);
            this.DuctTabPage.ResumeLayout(false);
            this.FlexTabPage.ResumeLayout(false);
            this.MCCableTabPage.ResumeLayout(false);
            this.BuswayTabPage.ResumeLayout(false);
            this.CableTrayTabPage.ResumeLayout(false);
            this.ConduitTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.PathwayTabPage.ResumeLayout(false);
            this.PipesTabPage.ResumeLayout(false);
            this.FlexPipesTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected ConfigurationFormAction ConfigurationFormAction;
        protected GroupControl ReferenceProjectGroupControl;
        private TextEdit ReferenceProjectTextEdit;
        private SimpleButton BrowseButton;
        private SystemTypeGridControl ConduitTypeGridControl;
        private XtraTabControl TabControl;
        private SystemTypeGridControl CableTrayTypeGridControl;
        protected SystemTypeGridControl BuswayTypeGridControl;
        private SystemTypeGridControl FlexTypeGridControl;
        private SystemTypeGridControl MCCableTypeGridControl;
        private SystemTypeGridControl DuctTypeGridControl;
        private SystemTypeGridControl FlexDuctTypeGridControl;
        private SystemTypeGridControl PipesTypeGridControl;
        private SystemTypeGridControl FlexPipesTypeGridControl;
        private SystemTypeGridControl PathwayTypeGridControl;
        #endregion
    }
}
