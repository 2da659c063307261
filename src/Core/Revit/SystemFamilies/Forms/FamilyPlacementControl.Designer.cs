using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.SystemFamilies.Forms;

internal sealed class FamilyPlacementControl : XtraUserControl
{
    private IContainer components;
    internal GridColumn FamilyNameColumn;
    internal GridColumn FamilyTypeColumn;
    internal GridColumn DisplayNameColumn;
    internal GridColumn GroupColumn;
    internal GridColumn PreferredJunctionTypeColumn;
    internal GridControl TypeGridControl;
    internal GridView TypeGridView;

    public FamilyPlacementControl()
    {
        var list = new BindingList<ElementTypeViewData>();
        list.AllowNew = true;
        list.AllowRemove = true;
        this.Data = list;
        this.InitializeComponent();
    }

    public BindingList<ElementTypeViewData> Data { get; }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FamilyPlacementControl));
        this.TypeGridControl = new GridControl();
        this.TypeGridView = new GridView();
        this.FamilyNameColumn = new GridColumn();
        this.FamilyTypeColumn = new GridColumn();
        this.DisplayNameColumn = new GridColumn();
        this.GroupColumn = new GridColumn();
        this.PreferredJunctionTypeColumn = new GridColumn();
        ((ISupportInitialize)this.TypeGridControl).BeginInit();
        ((ISupportInitialize)this.TypeGridView).BeginInit();
        this.SuspendLayout();
        componentResourceManager.ApplyResources(this.TypeGridControl, "TypeGridControl");
        this.TypeGridControl.Margin = (Padding)componentResourceManager.GetObject("TypeGridControl.Margin");
        this.TypeGridControl.MainView = this.TypeGridView;
        this.TypeGridControl.Name = "TypeGridControl";
        this.TypeGridControl.ViewCollection.AddRange(new BaseView[] { this.TypeGridView });
        this.TypeGridView.Columns.AddRange(new GridColumn[] { this.FamilyNameColumn, this.FamilyTypeColumn, this.DisplayNameColumn, this.GroupColumn, this.PreferredJunctionTypeColumn });
        this.TypeGridView.DetailHeight = 431;
        this.TypeGridView.GridControl = this.TypeGridControl;
        this.TypeGridView.Name = "TypeGridView";
        componentResourceManager.ApplyResources(this.FamilyNameColumn, "FamilyNameColumn");
        this.FamilyNameColumn.Name = "FamilyNameColumn";
        componentResourceManager.ApplyResources(this.FamilyTypeColumn, "FamilyTypeColumn");
        this.FamilyTypeColumn.Name = "FamilyTypeColumn";
        componentResourceManager.ApplyResources(this.DisplayNameColumn, "DisplayNameColumn");
        this.DisplayNameColumn.Name = "DisplayNameColumn";
        componentResourceManager.ApplyResources(this.GroupColumn, "GroupColumn");
        this.GroupColumn.Name = "GroupColumn";
        this.PreferredJunctionTypeColumn.Name = "PreferredJunctionTypeColumn";
        base.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.TypeGridControl);
        componentResourceManager.ApplyResources(this, "$this");
        this.Name = "FamilyPlacementControl";
        ((ISupportInitialize)this.TypeGridControl).EndInit();
        ((ISupportInitialize)this.TypeGridView).EndInit();
        this.ResumeLayout(false);
    }
}
