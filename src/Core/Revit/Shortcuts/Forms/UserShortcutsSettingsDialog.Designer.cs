namespace alleBex.Core.Revit.Shortcuts.Forms
{
	partial class UserShortcutsSettingsDialog
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraGrid.GridControl UserShortcutsGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView UserShortcutsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn UserShortcutsOrderColumn;
		private DevExpress.XtraGrid.Columns.GridColumn UserShortcutsDisplayNameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn UserShortcutsIconPathColumn;
		private DevExpress.XtraGrid.Columns.GridColumn UserShortcutsFilePathColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit UserShortcutsPathEditor;

		private DevExpress.XtraGrid.Columns.GridColumn UserShortcutsIconColumn;

		private System.Collections.Generic.Dictionary<UserShortcut, System.Drawing.Image> ImageCache { get; } = new System.Collections.Generic.Dictionary<UserShortcut, System.Drawing.Image>();
		private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			if (disposing) foreach (var image in ImageCache.Values) image.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.UserShortcutsGridControl = new DevExpress.XtraGrid.GridControl();
			this.UserShortcutsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.UserShortcutsOrderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.UserShortcutsDisplayNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.UserShortcutsIconPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.UserShortcutsPathEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.UserShortcutsIconColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.UserShortcutsFilePathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
			((System.ComponentModel.ISupportInitialize)(this.UserShortcutsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserShortcutsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserShortcutsPathEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// UserShortcutsGridControl
			// 
			this.UserShortcutsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UserShortcutsGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.UserShortcutsGridControl.Location = new System.Drawing.Point(0, 0);
			this.UserShortcutsGridControl.MainView = this.UserShortcutsGridView;
			this.UserShortcutsGridControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.UserShortcutsGridControl.Name = "UserShortcutsGridControl";
			this.UserShortcutsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.UserShortcutsPathEditor });
			this.UserShortcutsGridControl.Size = new System.Drawing.Size(1200, 600);
			this.UserShortcutsGridControl.TabIndex = 0;
			this.UserShortcutsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.UserShortcutsGridView });
			// 
			// UserShortcutsGridView
			// 
			this.UserShortcutsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.UserShortcutsOrderColumn, this.UserShortcutsDisplayNameColumn, this.UserShortcutsIconPathColumn, this.UserShortcutsIconColumn, this.UserShortcutsFilePathColumn });
			this.UserShortcutsGridView.GridControl = this.UserShortcutsGridControl;
			this.UserShortcutsGridView.Name = "UserShortcutsGridView";
			// 
			// UserShortcutsOrderColumn
			// 
			this.UserShortcutsOrderColumn.Caption = "Order";
			this.UserShortcutsOrderColumn.Name = "UserShortcutsOrderColumn";
			this.UserShortcutsOrderColumn.Visible = true;
			this.UserShortcutsOrderColumn.VisibleIndex = 0;
			// 
			// UserShortcutsDisplayNameColumn
			// 
			this.UserShortcutsDisplayNameColumn.Caption = "Display Name";
			this.UserShortcutsDisplayNameColumn.Name = "UserShortcutsDisplayNameColumn";
			this.UserShortcutsDisplayNameColumn.Visible = true;
			this.UserShortcutsDisplayNameColumn.VisibleIndex = 1;
			// 
			// UserShortcutsIconPathColumn
			// 
			this.UserShortcutsIconPathColumn.Caption = "Icon Path";
			this.UserShortcutsIconPathColumn.ColumnEdit = this.UserShortcutsPathEditor;
			this.UserShortcutsIconPathColumn.Name = "UserShortcutsIconPathColumn";
			this.UserShortcutsIconPathColumn.Visible = true;
			this.UserShortcutsIconPathColumn.VisibleIndex = 2;
			// 
			// UserShortcutsPathEditor
			// 
			this.UserShortcutsPathEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			this.UserShortcutsPathEditor.Name = "UserShortcutsPathEditor";
			this.UserShortcutsPathEditor.ButtonPressed += this.UserShortcutsPathEditor_ButtonPressed;
			// 
			// UserShortcutsIconColumn
			// 
			this.UserShortcutsIconColumn.Caption = "Icon";
			this.UserShortcutsIconColumn.Name = "UserShortcutsIconColumn";
			this.UserShortcutsIconColumn.OptionsColumn.AllowEdit = false;
			this.UserShortcutsIconColumn.OptionsColumn.AllowFocus = false;
			this.UserShortcutsIconColumn.OptionsColumn.ReadOnly = true;
			this.UserShortcutsIconColumn.Visible = true;
			this.UserShortcutsIconColumn.VisibleIndex = 3;
			// 
			// UserShortcutsFilePathColumn
			// 
			this.UserShortcutsFilePathColumn.Caption = "File Path";
			this.UserShortcutsFilePathColumn.ColumnEdit = this.UserShortcutsPathEditor;
			this.UserShortcutsFilePathColumn.Name = "UserShortcutsFilePathColumn";
			this.UserShortcutsFilePathColumn.Visible = true;
			this.UserShortcutsFilePathColumn.VisibleIndex = 4;
			// 
			// ConfigurationFormAction
			// 
			this.ConfigurationFormAction.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ConfigurationFormAction.Location = new System.Drawing.Point(0, 600);
			this.ConfigurationFormAction.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
			this.ConfigurationFormAction.Name = "ConfigurationFormAction";
			this.ConfigurationFormAction.Size = new System.Drawing.Size(1200, 65);
			this.ConfigurationFormAction.TabIndex = 1;
			// 
			// UserShortcutsSettingsDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(1200, 665);
			this.Controls.Add(this.UserShortcutsGridControl);
			this.Controls.Add(this.ConfigurationFormAction);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "UserShortcutsSettingsDialog";
			this.Text = "Shortcuts Editor";
			this.Load += this.UserShortcutsSettingsDialog_Load;
			((System.ComponentModel.ISupportInitialize)(this.UserShortcutsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserShortcutsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserShortcutsPathEditor)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
