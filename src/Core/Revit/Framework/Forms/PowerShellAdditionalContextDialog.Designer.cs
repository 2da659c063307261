using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Framework.Forms
{
    internal sealed partial class PowerShellAdditionalContextDialog
    {
        #region - Methods -

        /// <summary>
        /// Initializes all form and form's component variables to its default design time values.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PowerShellAdditionalContextDialog));
            this.DefaultToolTipController = new global::DevExpress.Utils.ToolTipController(this.components);
            this.ConfigurationFormAction = new global::alleBex.Core.Revit.UI.ConfigurationFormAction();
            this.LinkedModelsCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            this.NestedElementsCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            this.ContainedElementsCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            this.LinkedModelsGroupControl = new global::DevExpress.XtraEditors.GroupControl();
            this.LinkedModelsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.NestedElementsGroupControl = new global::DevExpress.XtraEditors.GroupControl();
            this.NestedElementsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.ContainedElementsGroupControl = new global::DevExpress.XtraEditors.GroupControl();
            this.ContainedElementsLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.ConnectedGroupControl = new global::DevExpress.XtraEditors.GroupControl();
            this.ConnectedLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.ConnectedCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            this.TraversalGroupControl = new global::DevExpress.XtraEditors.GroupControl();
            this.TraversalPanelControl = new global::DevExpress.XtraEditors.PanelControl();
            this.TraversalSelectionFilterEditButton = new global::alleBex.Core.Revit.SelectionFilter.SelectionFilterEditButton();
            this.TraverseBranchesCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            this.TraversalLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.TraversalCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            this.InfoLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.ActiveViewGroupControl = new global::DevExpress.XtraEditors.GroupControl();
            this.ActiveViewLabelControl = new global::DevExpress.XtraEditors.LabelControl();
            this.ActiveViewCheckEdit = new global::DevExpress.XtraEditors.CheckEdit();
            ((global::System.ComponentModel.ISupportInitialize)(this.LinkedModelsCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.NestedElementsCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ContainedElementsCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.LinkedModelsGroupControl)).BeginInit();
            this.LinkedModelsGroupControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.NestedElementsGroupControl)).BeginInit();
            this.NestedElementsGroupControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ContainedElementsGroupControl)).BeginInit();
            this.ContainedElementsGroupControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ConnectedGroupControl)).BeginInit();
            this.ConnectedGroupControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ConnectedCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TraversalGroupControl)).BeginInit();
            this.TraversalGroupControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.TraversalPanelControl)).BeginInit();
            this.TraversalPanelControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.TraversalSelectionFilterEditButton.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TraverseBranchesCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TraversalCheckEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.ActiveViewGroupControl)).BeginInit();
            this.ActiveViewGroupControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.ActiveViewCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(this.ConfigurationFormAction, "ConfigurationFormAction");
            this.ConfigurationFormAction.ApplyButtonVisible = true;
            this.ConfigurationFormAction.CancelButtonVisible = true;
            this.ConfigurationFormAction.HelpButtonVisible = true;
            this.ConfigurationFormAction.Name = "ConfigurationFormAction";
            this.ConfigurationFormAction.OKButtonVisible = true;
            // 
            // LinkedModelsCheckEdit
            // 
            resources.ApplyResources(this.LinkedModelsCheckEdit, "LinkedModelsCheckEdit");
            this.LinkedModelsCheckEdit.Name = "LinkedModelsCheckEdit";
            this.LinkedModelsCheckEdit.Properties.AutoWidth = true;
            this.LinkedModelsCheckEdit.Properties.Caption = resources.GetString("LinkedModelsCheckEdit.Properties.Caption");
            // 
            // NestedElementsCheckEdit
            // 
            resources.ApplyResources(this.NestedElementsCheckEdit, "NestedElementsCheckEdit");
            this.NestedElementsCheckEdit.Name = "NestedElementsCheckEdit";
            this.NestedElementsCheckEdit.Properties.AutoWidth = true;
            this.NestedElementsCheckEdit.Properties.Caption = resources.GetString("NestedElementsCheckEdit.Properties.Caption");
            // 
            // ContainedElementsCheckEdit
            // 
            resources.ApplyResources(this.ContainedElementsCheckEdit, "ContainedElementsCheckEdit");
            this.ContainedElementsCheckEdit.Name = "ContainedElementsCheckEdit";
            this.ContainedElementsCheckEdit.Properties.AutoWidth = true;
            this.ContainedElementsCheckEdit.Properties.Caption = resources.GetString("ContainedElementsCheckEdit.Properties.Caption");
            // 
            // LinkedModelsGroupControl
            // 
            this.LinkedModelsGroupControl.Controls.Add(this.LinkedModelsLabelControl);
            this.LinkedModelsGroupControl.Controls.Add(this.LinkedModelsCheckEdit);
            resources.ApplyResources(this.LinkedModelsGroupControl, "LinkedModelsGroupControl");
            this.LinkedModelsGroupControl.Name = "LinkedModelsGroupControl";
            // 
            // LinkedModelsLabelControl
            // 
            resources.ApplyResources(this.LinkedModelsLabelControl, "LinkedModelsLabelControl");
            this.LinkedModelsLabelControl.Appearance.Options.UseTextOptions = true;
            this.LinkedModelsLabelControl.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.LinkedModelsLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.LinkedModelsLabelControl.Name = "LinkedModelsLabelControl";
            // 
            // NestedElementsGroupControl
            // 
            this.NestedElementsGroupControl.Controls.Add(this.NestedElementsLabelControl);
            this.NestedElementsGroupControl.Controls.Add(this.NestedElementsCheckEdit);
            resources.ApplyResources(this.NestedElementsGroupControl, "NestedElementsGroupControl");
            this.NestedElementsGroupControl.Name = "NestedElementsGroupControl";
            // 
            // NestedElementsLabelControl
            // 
            resources.ApplyResources(this.NestedElementsLabelControl, "NestedElementsLabelControl");
            this.NestedElementsLabelControl.Appearance.Options.UseTextOptions = true;
            this.NestedElementsLabelControl.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.NestedElementsLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.NestedElementsLabelControl.Name = "NestedElementsLabelControl";
            // 
            // ContainedElementsGroupControl
            // 
            this.ContainedElementsGroupControl.Controls.Add(this.ContainedElementsLabelControl);
            this.ContainedElementsGroupControl.Controls.Add(this.ContainedElementsCheckEdit);
            resources.ApplyResources(this.ContainedElementsGroupControl, "ContainedElementsGroupControl");
            this.ContainedElementsGroupControl.Name = "ContainedElementsGroupControl";
            // 
            // ContainedElementsLabelControl
            // 
            resources.ApplyResources(this.ContainedElementsLabelControl, "ContainedElementsLabelControl");
            this.ContainedElementsLabelControl.Appearance.Options.UseTextOptions = true;
            this.ContainedElementsLabelControl.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.ContainedElementsLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.ContainedElementsLabelControl.Name = "ContainedElementsLabelControl";
            // 
            // ConnectedGroupControl
            // 
            this.ConnectedGroupControl.Controls.Add(this.ConnectedLabelControl);
            this.ConnectedGroupControl.Controls.Add(this.ConnectedCheckEdit);
            resources.ApplyResources(this.ConnectedGroupControl, "ConnectedGroupControl");
            this.ConnectedGroupControl.Name = "ConnectedGroupControl";
            // 
            // ConnectedLabelControl
            // 
            resources.ApplyResources(this.ConnectedLabelControl, "ConnectedLabelControl");
            this.ConnectedLabelControl.Appearance.Options.UseTextOptions = true;
            this.ConnectedLabelControl.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.ConnectedLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.ConnectedLabelControl.Name = "ConnectedLabelControl";
            // 
            // ConnectedCheckEdit
            // 
            resources.ApplyResources(this.ConnectedCheckEdit, "ConnectedCheckEdit");
            this.ConnectedCheckEdit.Name = "ConnectedCheckEdit";
            this.ConnectedCheckEdit.Properties.AutoWidth = true;
            this.ConnectedCheckEdit.Properties.Caption = resources.GetString("ConnectedCheckEdit.Properties.Caption");
            // 
            // TraversalGroupControl
            // 
            this.TraversalGroupControl.Controls.Add(this.TraversalPanelControl);
            this.TraversalGroupControl.Controls.Add(this.TraversalLabelControl);
            this.TraversalGroupControl.Controls.Add(this.TraversalCheckEdit);
            resources.ApplyResources(this.TraversalGroupControl, "TraversalGroupControl");
            this.TraversalGroupControl.Name = "TraversalGroupControl";
            // 
            // TraversalPanelControl
            // 
            resources.ApplyResources(this.TraversalPanelControl, "TraversalPanelControl");
            this.TraversalPanelControl.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TraversalPanelControl.Controls.Add(this.TraversalSelectionFilterEditButton);
            this.TraversalPanelControl.Controls.Add(this.TraverseBranchesCheckEdit);
            this.TraversalPanelControl.Name = "TraversalPanelControl";
            // 
            // TraversalSelectionFilterEditButton
            // 
            resources.ApplyResources(this.TraversalSelectionFilterEditButton, "TraversalSelectionFilterEditButton");
            this.TraversalSelectionFilterEditButton.Name = "TraversalSelectionFilterEditButton";
            this.TraversalSelectionFilterEditButton.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] { new global::DevExpress.XtraEditors.Controls.EditorButton() });
            this.TraversalSelectionFilterEditButton.Properties.ExportMode = global::DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.TraversalSelectionFilterEditButton.ToolTipController = this.DefaultToolTipController;
            // 
            // TraverseBranchesCheckEdit
            // 
            resources.ApplyResources(this.TraverseBranchesCheckEdit, "TraverseBranchesCheckEdit");
            this.TraverseBranchesCheckEdit.Name = "TraverseBranchesCheckEdit";
            this.TraverseBranchesCheckEdit.Properties.AutoWidth = true;
            this.TraverseBranchesCheckEdit.Properties.Caption = resources.GetString("TraverseBranchesCheckEdit.Properties.Caption");
            this.TraverseBranchesCheckEdit.ToolTipController = this.DefaultToolTipController;
            // 
            // TraversalLabelControl
            // 
            resources.ApplyResources(this.TraversalLabelControl, "TraversalLabelControl");
            this.TraversalLabelControl.Appearance.Options.UseTextOptions = true;
            this.TraversalLabelControl.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.TraversalLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.TraversalLabelControl.Name = "TraversalLabelControl";
            // 
            // TraversalCheckEdit
            // 
            resources.ApplyResources(this.TraversalCheckEdit, "TraversalCheckEdit");
            this.TraversalCheckEdit.Name = "TraversalCheckEdit";
            this.TraversalCheckEdit.Properties.AutoWidth = true;
            this.TraversalCheckEdit.Properties.Caption = resources.GetString("TraversalCheckEdit.Properties.Caption");
            // 
            // InfoLabelControl
            // 
            resources.ApplyResources(this.InfoLabelControl, "InfoLabelControl");
            this.InfoLabelControl.Appearance.Font = (global::System.Drawing.Font)resources.GetObject("InfoLabelControl.Appearance.Font");
            this.InfoLabelControl.Appearance.Options.UseFont = true;
            this.InfoLabelControl.Appearance.Options.UseTextOptions = true;
            this.InfoLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.InfoLabelControl.Name = "InfoLabelControl";
            // 
            // ActiveViewGroupControl
            // 
            this.ActiveViewGroupControl.Controls.Add(this.ActiveViewLabelControl);
            this.ActiveViewGroupControl.Controls.Add(this.ActiveViewCheckEdit);
            resources.ApplyResources(this.ActiveViewGroupControl, "ActiveViewGroupControl");
            this.ActiveViewGroupControl.Name = "ActiveViewGroupControl";
            // 
            // ActiveViewLabelControl
            // 
            resources.ApplyResources(this.ActiveViewLabelControl, "ActiveViewLabelControl");
            this.ActiveViewLabelControl.Appearance.Options.UseTextOptions = true;
            this.ActiveViewLabelControl.Appearance.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.ActiveViewLabelControl.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.Wrap;
            this.ActiveViewLabelControl.Name = "ActiveViewLabelControl";
            // 
            // ActiveViewCheckEdit
            // 
            resources.ApplyResources(this.ActiveViewCheckEdit, "ActiveViewCheckEdit");
            this.ActiveViewCheckEdit.Name = "ActiveViewCheckEdit";
            this.ActiveViewCheckEdit.Properties.AutoWidth = true;
            this.ActiveViewCheckEdit.Properties.Caption = resources.GetString("ActiveViewCheckEdit.Properties.Caption");
            // 
            // Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ActiveViewGroupControl);
            this.Controls.Add(this.InfoLabelControl);
            this.Controls.Add(this.TraversalGroupControl);
            this.Controls.Add(this.ConnectedGroupControl);
            this.Controls.Add(this.ContainedElementsGroupControl);
            this.Controls.Add(this.NestedElementsGroupControl);
            this.Controls.Add(this.LinkedModelsGroupControl);
            this.Controls.Add(this.ConfigurationFormAction);
            this.Name = "Form";
            ((global::System.ComponentModel.ISupportInitialize)this.LinkedModelsCheckEdit.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.NestedElementsCheckEdit.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.ContainedElementsCheckEdit.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.LinkedModelsGroupControl).EndInit();
            this.LinkedModelsGroupControl.ResumeLayout(false);
            this.LinkedModelsGroupControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.NestedElementsGroupControl).EndInit();
            this.NestedElementsGroupControl.ResumeLayout(false);
            this.NestedElementsGroupControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.ContainedElementsGroupControl).EndInit();
            this.ContainedElementsGroupControl.ResumeLayout(false);
            this.ContainedElementsGroupControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.ConnectedGroupControl).EndInit();
            this.ConnectedGroupControl.ResumeLayout(false);
            this.ConnectedGroupControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.ConnectedCheckEdit.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.TraversalGroupControl).EndInit();
            this.TraversalGroupControl.ResumeLayout(false);
            this.TraversalGroupControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.TraversalPanelControl).EndInit();
            this.TraversalPanelControl.ResumeLayout(false);
            this.TraversalPanelControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.TraversalSelectionFilterEditButton.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.TraverseBranchesCheckEdit.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.TraversalCheckEdit.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.ActiveViewGroupControl).EndInit();
            this.ActiveViewGroupControl.ResumeLayout(false);
            this.ActiveViewGroupControl.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.ActiveViewCheckEdit.Properties).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// Flag to indicate whether managed resources should be cleaned-up.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region - Fields -

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;
        private global::DevExpress.Utils.ToolTipController DefaultToolTipController;

        private global::alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;

        private global::DevExpress.XtraEditors.GroupControl LinkedModelsGroupControl;
        private global::DevExpress.XtraEditors.LabelControl LinkedModelsLabelControl;
        private global::DevExpress.XtraEditors.GroupControl NestedElementsGroupControl;
        private global::DevExpress.XtraEditors.LabelControl NestedElementsLabelControl;
        private global::DevExpress.XtraEditors.GroupControl ContainedElementsGroupControl;
        private global::DevExpress.XtraEditors.LabelControl ContainedElementsLabelControl;
        private global::DevExpress.XtraEditors.GroupControl ConnectedGroupControl;
        private global::DevExpress.XtraEditors.LabelControl ConnectedLabelControl;
        private global::DevExpress.XtraEditors.GroupControl TraversalGroupControl;
        private global::DevExpress.XtraEditors.LabelControl TraversalLabelControl;
        private global::DevExpress.XtraEditors.PanelControl TraversalPanelControl;
        private global::DevExpress.XtraEditors.LabelControl InfoLabelControl;

        /// <summary>
        /// Checkbox used to include linked models when obtaining selection set.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit LinkedModelsCheckEdit;

        /// <summary>
        /// Checkbox used to include nested elements when obtaining selection set.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit NestedElementsCheckEdit;

        /// <summary>
        /// Checkbox used to include contained elements of other elements when obtaining selection set.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit ContainedElementsCheckEdit;

        /// <summary>
        /// Checkbox used to include connected elements when obtaining selection set.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit ConnectedCheckEdit;

        /// <summary>
        /// Checkbox used to include traversed elements when obtaining selection set.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit TraversalCheckEdit;

        /// <summary>
        /// Text box to enter optional traversal selection filter name.
        /// </summary>
        internal global::alleBex.Core.Revit.SelectionFilter.SelectionFilterEditButton TraversalSelectionFilterEditButton;

        /// <summary>
        /// Checkbox used to traverse branches when obtaining selection set.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit TraverseBranchesCheckEdit;

        /// <summary>
        /// Checkbox used set if the elements will be selected on the active view.
        /// </summary>
        internal global::DevExpress.XtraEditors.CheckEdit ActiveViewCheckEdit;
        private global::DevExpress.XtraEditors.GroupControl ActiveViewGroupControl;
        private global::DevExpress.XtraEditors.LabelControl ActiveViewLabelControl;

        #endregion
    }
}
