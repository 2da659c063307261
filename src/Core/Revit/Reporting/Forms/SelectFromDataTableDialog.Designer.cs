namespace alleBex.Core.Revit.Reporting.Forms {
    partial class SelectFromDataTableDialog {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFromDataTableDialog));
			this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			this.DataGridControl = new DevExpress.XtraGrid.GridControl();
			this.DataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.InstructionsLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.DataGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// ConfigurationFormAction
			// 
			resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
			this.ConfigurationFormAction.CloseOnAccept = true;
			this.ConfigurationFormAction.HelpVisible = false;
			this.ConfigurationFormAction.Modal = true;
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.ShowApply = false;
			this.ConfigurationFormAction.TabStop = false;
			// 
			// DataGridControl
			// 
			resources.ApplyResources(this.DataGridControl, "DataGridControl");
			this.DataGridControl.MainView = this.DataGridView;
			this.DataGridControl.Name = "DataGridControl";
			this.DataGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DataGridView});
			// 
			// DataGridView
			// 
			this.DataGridView.GridControl = this.DataGridControl;
			this.DataGridView.Name = "DataGridView";
			// 
			// InstructionsLabelControl
			// 
			resources.ApplyResources(this.InstructionsLabelControl, "InstructionsLabelControl");
			this.InstructionsLabelControl.Appearance.Options.UseTextOptions = true;
			this.InstructionsLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.InstructionsLabelControl.Name = "InstructionsLabelControl";
			// 
			// SelectFromDataTableDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.InstructionsLabelControl);
			this.Controls.Add(this.DataGridControl);
			this.Controls.Add(this.ConfigurationFormAction);
			this.Name = "SelectFromDataTableDialog";
			((System.ComponentModel.ISupportInitialize)(this.DataGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private DevExpress.XtraGrid.GridControl DataGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView DataGridView;
        private DevExpress.XtraEditors.LabelControl InstructionsLabelControl;
	}
}
