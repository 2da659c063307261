using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

using alleBex.Core.Revit.Settings.Fields;
using alleBex.Core.Revit.UI;
using alleBex.Core.Settings;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed partial class ProjectParametersConfigForm<TConfig, TParameterData> 
        : ProjectParametersConfigForm
        where TConfig : ProjectParametersConfigurationDataBase<TParameterData>, new()
        where TParameterData : ProjectParameterData, new()
    {
        private System.ComponentModel.IContainer components = null;

        private ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl ParametersGridControl;
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ShowInSpoolManagerColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ParameterLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView ParametersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ShowInLocationBreakdownColumn;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectParametersConfigForm<TConfig, TParameterData>));
            this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.ParametersGridControl = new DevExpress.XtraGrid.GridControl();
            this.ParametersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ShowInSpoolManagerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ShowInLocationBreakdownColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ParameterLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

            ((System.ComponentModel.ISupportInitialize)(this.ParametersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterLookUpEdit)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.ConfigurationFormAction, "configurationFormAction");
            this.ConfigurationFormAction.DeleteButtonVisible = StateCodes.GetConstant(44968) != 0;
            this.ConfigurationFormAction.DuplicateButtonVisible = StateCodes.GetConstant(44972) != 0;
            this.ConfigurationFormAction.Name = "configurationFormAction";
            this.ConfigurationFormAction.ResetButtonVisible = StateCodes.GetConstant(44976) != 0;
            this.ConfigurationFormAction.ValidateButtonVisible = StateCodes.GetConstant(44980) != 0;
            
            resources.ApplyResources(this.ParametersGridControl, "parametersGridControl");
            this.ParametersGridControl.MainView = this.ParametersGridView;
            this.ParametersGridControl.Name = "parametersGridControl";
            this.ParametersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ParameterLookUpEdit});
            this.ParametersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ParametersGridView});
            this.ParametersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameColumn,
            this.ShowInSpoolManagerColumn,
            this.ShowInLocationBreakdownColumn});
            this.ParametersGridView.GridControl = this.ParametersGridControl;
            this.ParametersGridView.Name = "parametersGridView";
            this.ParametersGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
            this.ParametersGridView.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.OnRowDeleting);
            resources.ApplyResources(this.NameColumn, "nameColumn");
            this.NameColumn.Name = "nameColumn";
            resources.ApplyResources(this.ShowInSpoolManagerColumn, "scheduleColumn");
            this.ShowInSpoolManagerColumn.Name = "scheduleColumn";
            resources.ApplyResources(this.ShowInLocationBreakdownColumn, "locationColumn");
            this.ShowInLocationBreakdownColumn.Name = "locationColumn";
            resources.ApplyResources(this.ParameterLookUpEdit, "parameterLookUpEdit");
            this.ParameterLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("parameterLookUpEdit.Buttons"))))});
            this.ParameterLookUpEdit.Name = "parameterLookUpEdit";
            this.ParameterLookUpEdit.Changing += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnChanging);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ParametersGridControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "ProjectParametersConfigForm";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ParametersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParameterLookUpEdit)).EndInit();
            this.ResumeLayout(false);
        }
        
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
    }
}
