namespace alleBex.Core.Revit.Sheets.Forms;

internal partial class GenerateSheetDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.LabelControl TitleBlockLabel;
    private DevExpress.XtraEditors.ComboBoxEdit TitleBlockComboEdit;
    private DevExpress.XtraEditors.CheckEdit OpenSheetsCheckEdit;
    private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
    private DevExpress.XtraEditors.ComboBoxEdit TitleBlockTypeComboEdit;
    private DevExpress.XtraEditors.LabelControl TitleBlockTypeLabel;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateSheetDialog));
        this.TitleBlockLabel = new DevExpress.XtraEditors.LabelControl();
        this.TitleBlockComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.OpenSheetsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
        this.TitleBlockTypeComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.TitleBlockTypeLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // TitleBlockLabel
        // 
        resources.ApplyResources(this.TitleBlockLabel, "TitleBlockLabel");
        this.TitleBlockLabel.Name = "TitleBlockLabel";
        // 
        // TitleBlockComboEdit
        // 
        resources.ApplyResources(this.TitleBlockComboEdit, "TitleBlockComboEdit");
        this.TitleBlockComboEdit.Name = "TitleBlockComboEdit";
        this.TitleBlockComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TitleBlockComboEdit.Properties.Buttons"))))});
        this.TitleBlockComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // OpenSheetsCheckEdit
        // 
        resources.ApplyResources(this.OpenSheetsCheckEdit, "OpenSheetsCheckEdit");
        this.OpenSheetsCheckEdit.Name = "OpenSheetsCheckEdit";
        this.OpenSheetsCheckEdit.Properties.AutoWidth = true;
        this.OpenSheetsCheckEdit.Properties.Caption = resources.GetString("OpenSheetsCheckEdit.Properties.Caption");
        // 
        // ConfigurationFormAction
        // 
        resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
        this.ConfigurationFormAction.CanExport = false;
        this.ConfigurationFormAction.CanImport = false;
        this.ConfigurationFormAction.CanReset = false;
        this.ConfigurationFormAction.Name = "ConfigurationFormAction";
        this.ConfigurationFormAction.ShowHelp = false;
        this.ConfigurationFormAction.ShowSettings = false;
        // 
        // TitleBlockTypeComboEdit
        // 
        resources.ApplyResources(this.TitleBlockTypeComboEdit, "TitleBlockTypeComboEdit");
        this.TitleBlockTypeComboEdit.Name = "TitleBlockTypeComboEdit";
        this.TitleBlockTypeComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TitleBlockTypeComboEdit.Properties.Buttons"))))});
        this.TitleBlockTypeComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // TitleBlockTypeLabel
        // 
        resources.ApplyResources(this.TitleBlockTypeLabel, "TitleBlockTypeLabel");
        this.TitleBlockTypeLabel.Name = "TitleBlockTypeLabel";
        // 
        // GenerateSheetDialog
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.TitleBlockTypeComboEdit);
        this.Controls.Add(this.TitleBlockTypeLabel);
        this.Controls.Add(this.OpenSheetsCheckEdit);
        this.Controls.Add(this.TitleBlockComboEdit);
        this.Controls.Add(this.TitleBlockLabel);
        this.Controls.Add(this.ConfigurationFormAction);
        this.Name = "GenerateSheetDialog";
        ((System.ComponentModel.ISupportInitialize)(this.TitleBlockComboEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.OpenSheetsCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TitleBlockTypeComboEdit.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
