#nullable disable
using System;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed partial class DialogSuppressionEditor
    {
        private System.ComponentModel.IContainer components;

        private System.ComponentModel.BindingList<UI.SuppressibleDialogMessage> Items { get; } = [];

        private global::alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private global::DevExpress.XtraGrid.GridControl MessagesGridControl;
        private global::DevExpress.XtraGrid.Views.Grid.GridView MessagesGridView;
        private global::DevExpress.XtraGrid.Columns.GridColumn FeatureGridColumn;
        private global::DevExpress.XtraGrid.Columns.GridColumn TitleGridColumn;
        private global::DevExpress.XtraGrid.Columns.GridColumn MessageGridColumn;
        private global::DevExpress.XtraGrid.Columns.GridColumn IsSuppressedGridColumn;

        private SuppressibleDialogMessage[] ModifiedMessages
        {
            get
            {
                var result = Items
                    .Where(m => m.IsModified)
                    .Where(m => !m.IsNew)
                    .ToArray();

                return result;
            }
        }
        private void DialogSuppressionEditor_Load(object sender, EventArgs e)
        {
            Items.AddRange(FileSystem.ConfigurationManager.ConfigurationSettings.SuppressibleDialogMessages
                .Select(m => m.DeepCopy()));

            MessagesGridControl.BindList(Items);

            var gridOptions = new GridNavigatorSetup<SuppressibleDialogMessage>(MessagesGridView, 
                null, false, null, false, true);

            gridOptions.WithColumn(FeatureGridColumn,
                    m => m.Feature)
                .WithColumn(TitleGridColumn,
                    m => m.Title)
                .WithColumn(MessageGridColumn,
                    m => m.Message)
                .WithColumn(IsSuppressedGridColumn,
                    m => m.IsSuppressed)
                .Configure()
                .OptionsView.ShowGroupPanel = false;

            MessagesGridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            MessagesGridView.OptionsClipboard.AllowExcelFormatting = DevExpress.Utils.DefaultBoolean.False;

            FeatureGridColumn.BestFit();

            FormClosing += new System.Windows.Forms.FormClosingEventHandler(CancelIfInvalid);

            ConfigurationFormAction.OKButton
                .CanExecuteWhen(HasChanges);
        }

        private bool HasChanges()
        {
            return Serialization.Serialize<SuppressibleDialogMessage[]>(FileSystem.ConfigurationManager.ConfigurationSettings.SuppressibleDialogMessages)
                != Serialization.Serialize<SuppressibleDialogMessage[]>(ModifiedMessages);
        }

        internal override void SaveSettings()
        {
            FileSystem.ConfigurationManager.ConfigurationSettings.SaveSuppressibleDialogMessages(ModifiedMessages.ToArray());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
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
            var resources = new ComponentResourceManager(typeof(DialogSuppressionEditor));
            this.ConfigurationFormAction = new global::alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.MessagesGridControl = new DevExpress.XtraGrid.GridControl();
            this.MessagesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FeatureGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MessageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsSuppressedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.IsReload = false;
            this.ConfigurationFormAction.ShowMigrateToPackagePanel = false;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.ShowResetConfigurationPanel = false;
            // 
            // MessagesGridControl
            // 
            resources.ApplyResources(this.MessagesGridControl, "MessagesGridControl");
            this.MessagesGridControl.MainView = this.MessagesGridView;
            this.MessagesGridControl.Name = "MessagesGridControl";
            this.MessagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MessagesGridView});
            // 
            // MessagesGridView
            // 
            this.MessagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FeatureGridColumn,
            this.TitleGridColumn,
            this.MessageGridColumn,
            this.IsSuppressedGridColumn});
            this.MessagesGridView.GridControl = this.MessagesGridControl;
            this.MessagesGridView.Name = "MessagesGridView";
            // 
            // FeatureGridColumn
            // 
            this.FeatureGridColumn.Name = "FeatureGridColumn";
            resources.ApplyResources(this.FeatureGridColumn, "FeatureGridColumn");
            // 
            // TitleGridColumn
            // 
            this.TitleGridColumn.Name = "TitleGridColumn";
            resources.ApplyResources(this.TitleGridColumn, "TitleGridColumn");
            // 
            // MessageGridColumn
            // 
            this.MessageGridColumn.Name = "MessageGridColumn";
            resources.ApplyResources(this.MessageGridColumn, "MessageGridColumn");
            // 
            // IsSuppressedGridColumn
            // 
            this.IsSuppressedGridColumn.Name = "IsSuppressedGridColumn";
            resources.ApplyResources(this.IsSuppressedGridColumn, "IsSuppressedGridColumn");
            // 
            // DialogSuppressionEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MessagesGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.DoubleBuffered = true;
            this.Name = "DialogSuppressionEditor";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DialogSuppressionEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MessagesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
